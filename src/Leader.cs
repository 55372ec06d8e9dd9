using UnityEngine;
using System.IO;

public class Leader : MonoBehaviour
{
    string path { get { return Application.dataPath + "/Resources/TextData/DialogTXT.txt"; } }

    public void Write(string s)
    {
        FileStream fs = new FileStream(path, FileMode.OpenOrCreate);
        StreamReader sr = new StreamReader(fs);
        string yue = sr.ReadLine();
        while (yue != null)
        {
            if (yue == s)
            {
                sr.Close();
                return;
            }
            yue = sr.ReadLine();
        }
        sr.Close();
        StreamWriter sw = new StreamWriter(path, true);
        sw.WriteLine(s);
        sw.Close();
    }
}

/*
 * Appends a string as a new line to a dialog text file, but skips the write when an identical line
 * is already in the file.
 */
using UnityEngine;
using System.IO;

public class Leader : MonoBehaviour
{
    string path { get { return Application.dataPath + "/Resources/TextData/DialogTXT.txt"; } }

    public void Write(string s)
    {
        FileStream fs = new FileStream(path, FileMode.OpenOrCreate);
        StreamReader sr = new StreamReader(fs);
        string line = sr.ReadLine();
        while (line != null)
        {
            if (line == s)
            {
                sr.Close();
                return;
            }
            line = sr.ReadLine();
        }
        sr.Close();
        // This is reached only when no line matched. The reader is closed first so the append can
        // reopen the same file.
        StreamWriter sw = new StreamWriter(path, true);
        sw.WriteLine(s);
        sw.Close();
    }
}

/*
 * Builds a music-selection menu. Start loads every AudioClip under Resources/Music, takes the main
 * camera's AudioSource, writes eleven item labels and gives each item's button a clip name. A
 * click looks that name up among the loaded clips and plays the match on loop through the shared
 * camera source. Each label is a display title that need not equal the clip name it plays.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicZone : MonoBehaviour {

    private AudioClip[] acs;
    private AudioSource audiosource;

    private void OnEnable() {
     
    }

    void Start() {
        // LoadAll reads every clip in the Music resources folder once. PlayLV then searches this
        // array on every click.
        acs = Resources.LoadAll<AudioClip>("Music");
        audiosource = Camera.main.GetComponent<AudioSource>();
        Transform tmusic = UIManager.manager.canvas.Find("PlayScene/MusicZone/Function");
        tmusic.Find("MusicItem1").GetComponentInChildren<Text>().text = "初始界面";
        tmusic.Find("MusicItem2").GetComponentInChildren<Text>().text = "感谢名单";
        tmusic.Find("MusicItem3").GetComponentInChildren<Text>().text = "交响抉择";
        tmusic.Find("MusicItem4").GetComponentInChildren<Text>().text = "第一章";
        tmusic.Find("MusicItem5").GetComponentInChildren<Text>().text = "第二章";
        tmusic.Find("MusicItem6").GetComponentInChildren<Text>().text = "第三章";
        tmusic.Find("MusicItem7").GetComponentInChildren<Text>().text = "第四章";
        tmusic.Find("MusicItem8").GetComponentInChildren<Text>().text = "第五章";
        tmusic.Find("MusicItem9").GetComponentInChildren<Text>().text = "鬼龙之恋";
        tmusic.Find("MusicItem10").GetComponentInChildren<Text>().text = "殇の黑夜";
        tmusic.Find("MusicItem11").GetComponentInChildren<Text>().text = "Dark海月";
        // Each lambda captures a fixed clip name, so the item order in the hierarchy decides which
        // track a button plays.
        tmusic.Find("MusicItem1").GetComponent<Button>().onClick.AddListener(() => { PlayLV("神迹时代"); });
        tmusic.Find("MusicItem2").GetComponent<Button>().onClick.AddListener(() => { PlayLV("夜的钢琴曲"); });
        tmusic.Find("MusicItem3").GetComponent<Button>().onClick.AddListener(() => { PlayLV("魔法少女们的百年祭典"); });
        tmusic.Find("MusicItem4").GetComponent<Button>().onClick.AddListener(() => { PlayLV("神木村"); });
        tmusic.Find("MusicItem5").GetComponent<Button>().onClick.AddListener(() => { PlayLV("黒翼は～と"); });
        tmusic.Find("MusicItem6").GetComponent<Button>().onClick.AddListener(() => { PlayLV("梦想"); });
        tmusic.Find("MusicItem7").GetComponent<Button>().onClick.AddListener(() => { PlayLV("竹取飞翔"); });
        tmusic.Find("MusicItem8").GetComponent<Button>().onClick.AddListener(() => { PlayLV("星之所在"); });
        tmusic.Find("MusicItem9").GetComponent<Button>().onClick.AddListener(() => { PlayLV("鬼龙之恋"); });
        tmusic.Find("MusicItem10").GetComponent<Button>().onClick.AddListener(() => { PlayLV("彼岸花"); });
        tmusic.Find("MusicItem11").GetComponent<Button>().onClick.AddListener(() => { PlayLV("远航"); });
    }

    /// <summary>
    /// Searches the loaded clips for an exact name match. When none matches, it plays the first
    /// loaded clip instead, and looping is switched on in both cases.
    /// </summary>
    private void PlayLV(string musicName) {
        Debug.Log(musicName + "****");
        audiosource.loop = true;
        // This needs at least one clip under Resources/Music, because element 0 is read before the
        // search.
        AudioClip audioclip = acs[0];
        for (int i = 0; i < acs.Length; i++) {
            if (acs[i].name == musicName) {
                audioclip = acs[i];
                break;
            }
        }
        audiosource.clip = audioclip;
        audiosource.Play();
    }
}

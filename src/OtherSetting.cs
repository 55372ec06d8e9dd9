/*
 * Binds three toggles to saved preferences. The hit toggle shows or hides UIPool, and the two
 * music toggles mute the UIManager and main-camera audio sources. Start restores each toggle from
 * PlayerPrefs and applies it, and each handler sets its toggle, applies the effect and saves the
 * new value.
 */
using UnityEngine;
using UnityEngine.UI;

public class OtherSetting : MonoBehaviour
{
    Transform canvas;
    Toggle hitSetting;
    Toggle musicSetting;
    Toggle musicSound;

    private void Start()
    {
        canvas = transform;
        hitSetting = canvas.Find("OtherSettingPanel/HitSetting").GetComponent<Toggle>();
        hitSetting.onValueChanged.AddListener(HitSetting);
        musicSetting = canvas.Find("OtherSettingPanel/MusicSetting").GetComponent<Toggle>();
        musicSetting.onValueChanged.AddListener(MusicSetting);
        musicSound = canvas.Find("OtherSettingPanel/MusicSound").GetComponent<Toggle>();
        musicSound.onValueChanged.AddListener(MusicSound);

        // Values are stored as "True" or "False", so a missing key reads as off.
        hitSetting.isOn = PlayerPrefs.GetString("HitSetting") == bool.TrueString;
        musicSetting.isOn = PlayerPrefs.GetString("MusicSetting") == bool.TrueString;
        musicSound.isOn = PlayerPrefs.GetString("MusicSound") == bool.TrueString;

        // These explicit calls apply the saved state even when isOn was unchanged and no listener
        // fired.
        HitSetting(hitSetting.isOn);
        MusicSetting(musicSetting.isOn);
        MusicSound(musicSound.isOn);
    }

    void HitSetting(bool state)
    {
        hitSetting.isOn = state;
        canvas.Find("UIPool").gameObject.SetActive(state);
        PlayerPrefs.SetString("HitSetting", state.ToString());
    }

    void MusicSetting(bool state)
    {
        musicSetting.isOn = state;
        PlayerPrefs.SetString("MusicSetting", musicSetting.isOn.ToString());
        // A checked toggle mutes the source, so on means silent; MusicSound works the same way.
        UIManager.manager.GetComponent<AudioSource>().mute = musicSetting.isOn;
    }

    void MusicSound(bool state)
    {
        musicSound.isOn = state;
        PlayerPrefs.SetString("MusicSound", musicSound.isOn.ToString());
        Camera.main.GetComponent<AudioSource>().mute = musicSound.isOn;
    }
}

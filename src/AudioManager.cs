using UnityEngine;
using UnityEngine.Audio;

/// <summary>
/// Volume controls for the UI; each name must match a parameter exposed on the AudioMixer, and the
/// value is passed to it unchanged.
/// </summary>
public class AudioManager: MonoBehaviour
{
    public AudioMixer audioMixer;
    public void SetMasterVolume(float volume) {//按键修改音量的对应调用函数
        audioMixer.SetFloat("MasterVolume", volume);
    }
    public void SetMusicVolume(float volume) {

        audioMixer.SetFloat("MusicVolume", volume);
    }
    public void SetSoundEffectVolume(float volume) {

        audioMixer.SetFloat("SoundEffectVolume", volume);
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

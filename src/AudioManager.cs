using UnityEngine;

/// <summary>
/// Keeps one sound manager alive across scenes: one source loops the music, the other plays sound
/// effects over it. Clips are set in the inspector and found by name.
/// </summary>
public class AudioManager : SingletonMonoBehaviour<AudioManager>
{
    public AudioClip[] bgmClips; //BGM
    public AudioClip[] seClips; //効果音
    private AudioSource bgmSource;
    private AudioSource seSource;

    private void Awake()
    {
        if (this != SingletonMonoBehaviour<AudioManager>.Instance)
        {
            Destroy(this);
            return;
        }
        DontDestroyOnLoad(this.gameObject);
        bgmSource = gameObject.AddComponent<AudioSource>();
        bgmSource.loop = true;
        seSource = gameObject.AddComponent<AudioSource>();
    }

    //BGMを再生（再生中のBGMと入れ替え）
    public void PlayBGM(string clipName)
    {
        bgmSource.Stop();
        bgmSource.clip = FindClip(bgmClips, clipName);
        bgmSource.Play();
    }

    //BGMを停止
    public void StopBGM()
    {
        bgmSource.Stop();
    }

    //効果音を一回再生
    public void PlaySE(string clipName)
    {
        seSource.PlayOneShot(FindClip(seClips, clipName));
    }

    private AudioClip FindClip(AudioClip[] clips, string clipName)
    {
        return System.Array.Find(clips, clip => clip.name == clipName);
    }
}

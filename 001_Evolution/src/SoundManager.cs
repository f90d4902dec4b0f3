using UnityEngine;

/// <summary>
/// Звук игры: музыка и её громкость.
/// </summary>
public class SoundManager : ISoundManager
{
    private Sound music;
    private float musicVolume = 1f;

    public void StopAll()
    {
        foreach (AudioSource source in Object.FindObjectsOfType<AudioSource>())
            source.Stop();
    }

    public void SetMusicVolume(float vol)
    {
        musicVolume = vol;
        if (music != null)
            music.source.volume = vol;
    }

    public float GetMusicVolume()
    {
        return musicVolume;
    }

    /// <summary>
    /// Одна музыка за раз: новая дорожка играет на том же источнике.
    /// </summary>
    public void PlayMusic(string musicName)
    {
        music?.Stop();
        music = Sound.Play(musicName, music?.source, true);
        music.source.name = musicName;
        music.source.volume = musicVolume;
    }
}

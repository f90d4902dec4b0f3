using Evolution.Models;
using UnityEngine;

/// <summary>
/// Звук игры: музыка и её громкость (громкость и выключатель музыки — в сохранении).
/// </summary>
public class SoundManager : ISoundManager
{
    private Sound music;

    private static float playingVolume => PersistentData.Instance.musicMuted ? 0f : PersistentData.Instance.musicVolume;

    public void StopAll()
    {
        foreach (AudioSource source in Object.FindObjectsOfType<AudioSource>())
            source.Stop();
    }

    public void SetMusicVolume(float vol)
    {
        PersistentData.Instance.musicVolume = vol;
        if (music != null)
            music.source.volume = playingVolume;
    }

    public float GetMusicVolume()
    {
        return PersistentData.Instance.musicVolume;
    }

    /// <summary>
    /// Одна музыка за раз: новая дорожка играет на том же источнике.
    /// </summary>
    public void PlayMusic(string musicName)
    {
        music?.Stop();
        music = Sound.Play(musicName, music?.source, true);
        music.source.name = musicName;
        music.source.volume = playingVolume;
    }
}

using System;
using UnityEngine;

/// <summary>
/// Serializable lets Unity show and save Sound entries inside the component that holds them, such
/// as an array of sounds.
/// </summary>
[System.Serializable]
public class Sound {
    public string name;
    public AudioClip clip;
    public float volume;
    public float volumeMod;
    public AudioSource source;

    public void SetSource(AudioSource src) {
        source = src;
        source.clip = clip;
    }

    public void Play() {
        source.loop = false;
        source.volume = volume;
        source.Play();
    }

    public void Stop() {
        source.Stop();
    }

    public void Pause() {
        source.Pause();
    }

    public void PlayMusic() {
        source.loop = true;
        source.volume = volume;
        source.Play();
    }

    /// <summary>
    /// Plays a sound by name on the given source, or on a new object of that name; music (isMusic) loops
    /// and outlives the scene.
    /// </summary>
    public static Sound Play(string name, AudioSource src = null, bool isMusic = false) {
        Sound sound = new Sound { name = name, volume = 1f };
        if (src == null) {
            src = new GameObject(name).AddComponent<AudioSource>();
            if (isMusic)
                UnityEngine.Object.DontDestroyOnLoad(src.gameObject);
        }
        sound.SetSource(src);
        if (isMusic)
            sound.PlayMusic();
        else
            sound.Play();
        return sound;
    }
}

using System;
using UnityEngine;

/// <summary>
/// Serializable lets Unity show and save Sound entries inside the component that holds them, such
/// as an array of sounds.
/// </summary>
[System.Serializable]
[Il2CppDummyDll.TokenAttribute(Token = "0x200006D")]
public class Sound {
    [Il2CppDummyDll.TokenAttribute(Token = "0x40002A8")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x8")]
    public string name;
    [Il2CppDummyDll.TokenAttribute(Token = "0x40002A9")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xC")]
    public AudioClip clip;
    [Il2CppDummyDll.TokenAttribute(Token = "0x40002AA")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
    [Il2CppDummyDll.AttributeAttribute(Name = "RangeAttribute", RVA = "0x234130", Offset = "0x234130")]
    public float volume;
    [Il2CppDummyDll.TokenAttribute(Token = "0x40002AB")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x14")]
    [Il2CppDummyDll.AttributeAttribute(Name = "RangeAttribute", RVA = "0x23414C", Offset = "0x23414C")]
    public float volumeMod;
    [Il2CppDummyDll.TokenAttribute(Token = "0x40002AC")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
    public AudioSource source;

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003F8")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x43BBDC", Offset = "0x43BBDC", VA = "0x43BBDC")]
    public void SetSource(AudioSource src) {
        source = src;
        source.clip = clip;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003F9")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x43BC10", Offset = "0x43BC10", VA = "0x43BC10")]
    public void Play() {
        source.loop = false;
        source.volume = volume;
        source.Play();
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003FA")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x43BC98", Offset = "0x43BC98", VA = "0x43BC98")]
    public void Stop() {
        source.Stop();
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003FB")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x43BCC0", Offset = "0x43BCC0", VA = "0x43BCC0")]
    public void Pause() {
        source.Pause();
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x60003FC")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x43BCE8", Offset = "0x43BCE8", VA = "0x43BCE8")]
    public void PlayMusic() {
        source.loop = true;
        source.volume = volume;
        source.Play();
    }

    /// <summary>
    /// Plays a sound by name on the given source, or on a new object of that name; music (muzon) loops
    /// and outlives the scene.
    /// </summary>
    public static Sound Play(string name, AudioSource src = null, bool muzon = false) {
        Sound sound = new Sound { name = name, volume = 1f };
        if (src == null) {
            src = new GameObject(name).AddComponent<AudioSource>();
            if (muzon)
                UnityEngine.Object.DontDestroyOnLoad(src.gameObject);
        }
        sound.SetSource(src);
        if (muzon)
            sound.PlayMusic();
        else
            sound.Play();
        return sound;
    }
}

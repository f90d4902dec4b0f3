using System.Collections.Generic;
using Evolution.Models;
using UnityEngine;

/// <summary>
/// Звуковые эффекты по имени: одна точка для всех эффектов игры, с громкостью и выключателем звука
/// из сохранения; у каждого эффекта свой источник, он играет его снова.
/// </summary>
public static class AudioController
{
    private static readonly Dictionary<string, AudioSource> sources = new Dictionary<string, AudioSource>();

    public enum SFX
    {
        weld,
        melt,
        ButtonPress,
        eggEvoPop,
        BuyItem
    }

    public static void PlaySfx(string inName)
    {
        if (PersistentData.Instance.soundMuted)
            return;
        sources.TryGetValue(inName, out AudioSource source);
        AudioSource played = Sound.Play(inName, source ? source : null).source;
        played.volume = PersistentData.Instance.soundVolume;
        sources[inName] = played;
    }
}

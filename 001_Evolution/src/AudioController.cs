using Evolution.Models;

/// <summary>
/// Звуковые эффекты по имени: одна точка для всех эффектов игры, с громкостью и выключателем звука
/// из сохранения.
/// </summary>
public static class AudioController
{
    public enum SFX
    {
        weld,
        melt,
        ButtonPress,
        eggEvoPop
    }

    public static void PlaySfx(string inName)
    {
        if (PersistentData.Instance.soundMuted)
            return;
        Sound.Play(inName).source.volume = PersistentData.Instance.soundVolume;
    }
}

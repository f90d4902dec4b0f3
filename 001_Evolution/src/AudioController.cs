/// <summary>
/// Звуковые эффекты по имени.
/// </summary>
public static class AudioController
{
    public enum SFX
    {
        weld,
        melt
    }

    public static void PlaySfx(string inName)
    {
        Sound.Play(inName);
    }
}

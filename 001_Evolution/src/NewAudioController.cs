using UnityEngine;

/// <summary>
/// Звуковые эффекты из набора клипов.
/// </summary>
public class NewAudioController : MonoBehaviour
{
    public class EffectsList
    {
        public AudioClip eggEvoPop;
    }

    public static NewAudioController instance;

    public EffectsList Effects = new EffectsList();

    public static void PlayEffect(AudioClip inClip)
    {
        if (inClip)
            Sound.Play(inClip.name);
    }

    private void Awake()
    {
        instance = this;
    }
}

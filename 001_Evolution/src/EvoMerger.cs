/// <summary>
/// Мёрджер: таймеры ожидания топора планеты и счётчик яиц.
/// </summary>
public class EvoMerger
{
    public static readonly EvoMerger Instance = new EvoMerger();

    public float timerWaitingPlanetAxeCollected;
    public float timerWaitingAxeMerger;
    public int eggsCounter;

    public void ResetPlanetAxe()
    {
        timerWaitingPlanetAxeCollected = 0f;
        timerWaitingAxeMerger = 0f;
    }
}

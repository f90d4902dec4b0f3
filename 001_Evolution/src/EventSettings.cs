/// <summary>
/// Настройки ивента.
/// </summary>
public class EventSettings
{
    public class PerWorld
    {
        public int[] Get = MemoryPool.Init(CONST.WORLDS_NUMBER, 1);
    }

    /// <summary>
    /// Кристаллы за клик по призраку в каждом мире.
    /// </summary>
    public PerWorld GemsPerClick = new PerWorld();
}

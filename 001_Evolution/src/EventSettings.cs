using System.Collections.Generic;

/// <summary>
/// Настройки ивента.
/// </summary>
public class EventSettings
{
    public class PerWorld
    {
        public int[] Get;
    }

    public string EventName;

    public bool isEnabled;

    /// <summary>
    /// Начало и конец ивента: секунды Unix-времени (UTC).
    /// </summary>
    public int startDate;

    public int endDate;

    /// <summary>
    /// Дни недели ивента (0 - воскресенье ... 6 - суббота).
    /// </summary>
    public List<int> dayly;

    public float cooldownGhost;

    public float cooldownGhostAfterClick;

    public float cooldownTime;

    public float maximumGemsOfDay;

    /// <summary>
    /// Кристаллы за клик по призраку в каждом мире.
    /// </summary>
    public PerWorld GemsPerClick;
}

namespace Evolution.Managers
{
    /// <summary>
    /// Состояние задания шаттла: каждый клик переводит его на шаг дальше.
    /// </summary>
    public enum TaskStates
    {
        NONE,
        WAITING,
        START,
        SHOW_EGG,
        FLY,
        COMPLETED
    }
}

namespace Evolution.Managers.Boosters
{
    /// <summary>
    /// Буст мира: идёт, можно включить, или мир ещё закрыт.
    /// </summary>
    public enum Status
    {
        ACTIVE,
        AVAILABLE,
        LOCKED
    }
}

/// <summary>
/// Баланс: цены скинов и эволюций, таблица существ по мирам.
/// </summary>
public static class evolution_balance
{
    public static int AmountResourcesForSkin = 10;
    public static int AmountResourcesForSkinSF = 10;
    public static int AmountResourcesForEvo = 10;

    /// <summary>
    /// Миры по строкам: последний элемент строки — последний уровень мира.
    /// </summary>
    public static MyTuple<int, BranchType>[,][] CreatureTable = new MyTuple<int, BranchType>[0, 1][];
}

/// <summary>
/// Tutorial stages as enum values, counted from 0 in declared order.
/// </summary>
public enum TutorialStep
{
    init,
    clickEgg,
    clickSecondEgg,
    mergeCreature,
    beforeClickShop,
    clickShop,
    finish,
    disable
}

/// <summary>
/// Настройки игры: части тела существ и миры.
/// </summary>
public static class evolution_game_settings
{
    public class World
    {
        public int FirstBodyIdx;
        public int LastTargetIdx;
    }

    /// <summary>
    /// Вид части тела по номеру существа.
    /// </summary>
    public static int[] PartVisualByCr = new int[2];

    public static World[] MyWorlds = { new World() };
}

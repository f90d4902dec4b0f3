/// <summary>
/// Противники миров; size — их число, по одному на мир.
/// </summary>
public enum EnemiesEnum
{
    /// <summary>
    /// Число миров.
    /// </summary>
    size = CONST.WORLDS_NUMBER
}

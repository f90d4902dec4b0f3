using System.Collections.Generic;

/// <summary>
/// Возврат существ, ушедших с поля.
/// </summary>
public class ReturnService
{
    /// <summary>
    /// Уровни существ других веток, ушедших с поля: они вернутся.
    /// </summary>
    public List<int> returns = new List<int>();

    public void CreateReturn(CreatureMover _creatureMover)
    {
        returns.Add(_creatureMover.creatureLevel);
    }
}

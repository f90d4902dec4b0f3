using System.Collections.Generic;

/// <summary>
/// Ветки эволюции.
/// </summary>
public class BranchesManager
{
    /// <summary>
    /// Ветка, в которую ушло существо каждого уровня.
    /// </summary>
    public List<BranchType> movedInBranchesList = new List<BranchType>();
}

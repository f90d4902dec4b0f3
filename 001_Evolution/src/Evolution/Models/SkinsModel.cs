/*
 * Holds the collected skins as a list plus running tallies: collected counts per branch, while
 * collectedWar and collectedCul count per world for the war and culture branches. Add, Spent and
 * Clear keep the list and the tallies in step. The query methods filter the list by evolution
 * level or by world, after remapping each skin's branch through getCurrentBranch or
 * getCurrentBranchWorld. The constructor must create items before calling Clear, which empties the
 * list and reallocates every tally array.
 */
using System.Collections.Generic;
using Evolution.Enums;
using Evolution.Managers;
using UnityEngine;

namespace Evolution.Models {
  [System.Serializable]
  public class SkinsModel {
    public List<SkinModel> items;
    public int[] collected;
    public int[] collectedWar;
    public int[] collectedCul;

    private Dictionary<int, SkinModel> cashFind = new Dictionary<int, SkinModel>();

    /// <summary>
    /// No skins yet, every tally at zero.
    /// </summary>
    public SkinsModel() {
      items = new List<SkinModel>();
      Clear();
    }

    /// <summary>
    /// value scales only the per-branch tally. The world tallies always grow by 1, and remove takes
    /// 1 back from each tally.
    /// </summary>
    public void Add(SkinModel inItem, int value = 1) {
      items.Add(inItem);
      collected[(int)inItem.branch] += value;

      if (inItem.branch == BranchType.war) {
        collectedWar[inItem.world]++;
      } else if (inItem.branch == BranchType.culture) {
        collectedCul[inItem.world]++;
      }
    }

    public void Clear() {
      items.Clear();
      
      // Sized by BranchType.size, so every branch used as an index must be below it. The world
      // tallies are sized by EnemiesEnum.size.
      collected = new int[(int)BranchType.size];
      for (int i = 0; i < (int)BranchType.size; i++) collected[i] = 0;
      
      collectedWar = MemoryPool.Init<int>((int)EnemiesEnum.size, 0);
      collectedCul = MemoryPool.Init<int>((int)EnemiesEnum.size, 0);
    }

    public int getAllAscend() {
      return collected[(int)BranchType.ascend];
    }

    private void remove(SkinModel inItem) {
      items.Remove(inItem);
      collected[(int)inItem.branch] -= 1;

      if (inItem.branch == BranchType.war) {
        collectedWar[inItem.world]--;
      } else if (inItem.branch == BranchType.culture) {
        collectedCul[inItem.world]--;
      }
    }

    /// <summary>
    /// Returns false, with a warning, for null. It also returns false when the skin is not in the
    /// list; otherwise it removes the skin and lowers its tallies.
    /// </summary>
    public bool Spent(SkinModel inItem) {
      if (inItem == null) {
        Debug.LogWarning("[Skins] Skins Item - null");
        return false;
      }

      SkinModel skinModel = items.Find(a => a == inItem);
      if (skinModel != null) {
        remove(skinModel);
        return true;
      }

      return false;
    }

    public int Count {
      get { return items.Count; }
    }

    public int getItemCount(int inEvoLevel, BranchType inBranchType = BranchType.science) {
      // Ascend queries pass levels scaled by 100, so ascend 300 is matched as level 3. Level 0 is
      // left as is.
      if (inEvoLevel > 0 && inBranchType == BranchType.ascend) inEvoLevel = inEvoLevel / 100;
      return items.FindAll(a => a.evoLevel == inEvoLevel && (int) getCurrentBranch(inEvoLevel, a.branch) == (int) inBranchType).Count;
    }

    public int getWorldCollecting(int inWorldIndex, BranchType inBranchType = BranchType.science){
      // LEVEL_FINISH_WORLD / 2 minus the skins counted for that world and branch. The integer
      // division drops an odd remainder.
      return Evolution.Settings.LEVEL_FINISH_WORLD /2- getCountUniqueSkinForWorldCollecting(inWorldIndex, inBranchType);
    }
    public bool isWorldMayCollecting(int inWorldIndex, BranchType inBranchType = BranchType.science) {
      return getCountUniqueSkinForWorldCollecting(inWorldIndex, inBranchType) <=0 &&
             getCountCollectedInWorld(inWorldIndex, inBranchType) >= 21;
    }

    public int getCountUniqueSkinForWorldCollecting(int inWorldIndex, BranchType inBranchType = BranchType.science){
      return items.FindAll(a => 
          Equals(getCurrentBranchWorld(inWorldIndex,inBranchType), a.branch) &&
          inWorldIndex == a.world
        ).Count;

    }
    
    public bool worldCollected(int inWorldIndex, BranchType inBranchType = BranchType.science){
      return getCountUniqueSkinForWorldCollecting(inWorldIndex, inBranchType) == 0;
    }
    
    public int getCountCollectedInWorld(int inWorldIndex, BranchType inBranchType = BranchType.science){
      return items.FindAll(a => 
        inWorldIndex == a.world && 
        Equals(getCurrentBranchWorld(inWorldIndex,inBranchType), a.branch)).Count;
    }

    public SkinModel getItem(int inEvoLevel, BranchType inBranchType = BranchType.science) {
      if (inEvoLevel > 0 && inBranchType == BranchType.ascend) inEvoLevel = inEvoLevel / 100;
      return items.Find(a => a.evoLevel == inEvoLevel && (int) getCurrentBranch(inEvoLevel, a.branch) == (int) inBranchType);
    }

    public static BranchType getCurrentBranch(int inEvoLevel, BranchType inBranchType) {
      // Only branches below 4 are remapped. The first of the four uniqueSelectable sets that holds
      // evoLevel + 100 gives the branch, so level 5 is searched as 105. With no match, the input
      // branch is returned.
      if ((int) inBranchType < 4)
        for (int i = 0; i < 4; i++) {
          if (Skins.uniqueSelectable[i].Contains(inEvoLevel+100)) {
            return (BranchType) i;
          }
        }

      return inBranchType;
    }
    public static BranchType getCurrentBranchWorld(int inWorldIndex, BranchType inBranchType) {
      // Every 7 worlds shift the branch value by one: worlds 0 to 6 keep branch b, and worlds 7 to
      // 13 give b + 1.
      BranchType targetWorldBranch = (BranchType)((int) inBranchType + inWorldIndex/7);

      return targetWorldBranch;
    }
  }
}

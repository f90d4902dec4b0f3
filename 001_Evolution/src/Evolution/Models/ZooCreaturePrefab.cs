/*
 * Editor-authored table of zoo creature prefabs keyed by creature type and level, with parallel
 * names and biomes arrays indexed by the ZooCreatureEnum value. Lookups scan prefabs linearly, and
 * getZooPrefab falls back to level 0 when a level is missing. The editor methods AddLevel and
 * RemoveLevel rebuild the prefabs array one entry longer or shorter and then call Resort. Resort
 * reorders the entries by angle from the up axis and gives each prefab a new named parent.
 * ZooPrefabs maps its level to unlock prices in coins and gems.
 */
using System;
using Evolution.Enums;
using UnityEngine;
using System.Linq;

namespace Evolution.Models {
  [CreateAssetMenu]
  public class ZooCreaturePrefab : ScriptableObject {
    [SerializeField]
    public ZooPrefabs[] prefabs;
    [SerializeField]
    public string[] names;
    [SerializeField]
    public BiomeEnum[] biomes;

    public GameObject GetPrefab(int inSize) {
      // Sizes start at 1, so size N takes the N-th prefab; larger sizes take the last.
      return prefabs[Mathf.Clamp(inSize - 1, 0, prefabs.Length - 1)].prefab;
    }

    /// <summary>
    /// When nothing matches, it logs an error and retries with only the type set, so lvlOnWorld is
    /// 0. That second search returns null if level 0 is missing too, which ends the recursion.
    /// </summary>
    public ZooPrefabs getZooPrefab(ZooCreatureModel inZooCreatureModel) {
      Debug.Log(prefabs.Length);
      ZooPrefabs zooPrefabs = prefabs.FirstOrDefault(item => 
        inZooCreatureModel.type == item.world && inZooCreatureModel.lvlOnWorld == item.level);
      
      if (zooPrefabs == null) {
        Debug.LogError($"[ZooCreaturePrefab] NotFound {inZooCreatureModel.type} {inZooCreatureModel.lvlOnWorld}") ;
        if (inZooCreatureModel.lvlOnWorld != 0)
          return getZooPrefab(new ZooCreatureModel {type = inZooCreatureModel.type});
      }

      return zooPrefabs;
    }

    public string getNameByZooCreatureEnum(ZooCreatureEnum inZooCreatureEnum) {
      int index = (int) inZooCreatureEnum;
      // An out-of-range enum value logs an error and returns a placeholder name instead of
      // throwing.
      if (index >= 0 && index < names.Length) {
        return names[index];
      }

      Debug.LogError($"[Zoo Creature Prefabs] nameByZooCreatureEnum - false {inZooCreatureEnum}");
      return "notfounded";
    }

    public BiomeEnum getBiomeByZooCreatureEnum(ZooCreatureEnum inZooCreatureEnum) {
      int index = (int) inZooCreatureEnum;

      // Out-of-range values log an error and fall back to tundra.
      if (index >= 0 && index < biomes.Length) {
        return biomes[index];
      }

      Debug.LogError($"[Zoo Creature Prefabs] biomesByZooCreatureEnum - false {inZooCreatureEnum}");
      return BiomeEnum.tundra;
    }
    
    public int getMaxZooLevelByWorld(ZooCreatureEnum inZooCreatureEnum) {
      // Starts at 0, so a type with no entries, or with only level 0, reports 0.
      int lvl = 0;

      for (int i = 0; i < prefabs.Length; i++) {
        if (prefabs[i].world == inZooCreatureEnum && lvl < prefabs[i].level) {
          lvl = prefabs[i].level;
        }
      }

      return lvl;
    }

    #region EDITOR

    public void Resort() {
      // Vector2.Angle is unsigned, 0 to 180 degrees, so entries run from straight up toward
      // straight down, whichever side they sit on.
      prefabs = prefabs.OrderBy(world => Vector2.Angle(Vector3.up, world.prefab.transform.position)).ToArray();

      for (int i = 0; i < prefabs.Length; i++) {
        prefabs[i].prefab.AssignLayerSelf("World");
        // Each call creates a new GameObject per entry, named from its world and level, and makes
        // it that prefab's parent.
        prefabs[i].prefab.transform.parent = new GameObject($"{prefabs[i].world} lvl {prefabs[i].level}").transform;
      }
    }

    public void AddLevel(ZooCreatureEnum inZooCreatureEnum) {
      // index starts at -1, so a type with no entries gets level 0 after the increment.
      int index = -1;
      ZooPrefabs[] zooPrefabses = prefabs.Where(item => item.world == inZooCreatureEnum).ToArray();
      foreach (ZooPrefabs prefab in zooPrefabses) {
        if (index < prefab.level) index = prefab.level;
      }

      index++;
      ZooPrefabs[] newPrefabs = new ZooPrefabs[prefabs.Length + 1];

      for (int i = 0; i < prefabs.Length; i++) {
        newPrefabs[i] = prefabs[i];
      }

      // The template prefab's type is drawn once from [type, min(type+10, 20)); Random.Range
      // excludes max, and First throws if the drawn type has no entry.
      int max = (int) inZooCreatureEnum + 10;
      if (max > 20) max = 20;
      var templateType = (ZooCreatureEnum)(UnityEngine.Random.Range((int) inZooCreatureEnum,max));
      newPrefabs[prefabs.Length] = new ZooPrefabs {level = index, prefab = prefabs.First(item => item.world == templateType).prefab, world = inZooCreatureEnum};
      prefabs = newPrefabs;
      Debug.LogError($"{names.Length} {biomes.Length}");
      Resort();
    }

    public void RemoveLevel(ZooCreatureEnum inZooCreatureEnum) {
      // Keeps at least one entry per type. Otherwise it drops the first entry that holds the
      // type's highest level.
      if (prefabs.Count(item => item.world == inZooCreatureEnum) <= 1) return;
      int index = -1;
      ZooPrefabs[] zooPrefabses = prefabs.Where(item => item.world == inZooCreatureEnum).ToArray();
      foreach (ZooPrefabs prefab in zooPrefabses) {
        if (index < prefab.level) index = prefab.level;
      }

      ZooPrefabs[] newPrefabs = new ZooPrefabs[prefabs.Length - 1];

      bool removed = false;
      int target = 0;
      for (int i = 0; i < prefabs.Length; i++) {
        if (!removed && prefabs[i].world == inZooCreatureEnum && prefabs[i].level == index) {
          removed = true;
          continue;
        }
        newPrefabs[target++] = prefabs[i];
      }

      prefabs = newPrefabs;
      Resort();
    }
    #endregion
  }

  [System.Serializable]
  public class ZooPrefabs {
    /// <summary>
    /// Indexed by level, so costUnlock and costUnlockGems exist only for levels 0 to 5, and level 0
    /// is free.
    /// </summary>
    private static readonly int[] COST_UNLOCK = {0, 1500, 3000, 5000, 7000, 9000};
    private static readonly int[] COST_UNLOCK_GEMS = {0, 50, 150, 200, 250, 300};
    public ZooCreatureEnum world;
    public int level;
    public GameObject prefab;
    public Sprite icon;

    public int costUnlock => COST_UNLOCK[level];
    public int costUnlockGems => COST_UNLOCK_GEMS[level];
  }
}

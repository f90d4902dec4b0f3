using System;
using Evolution.Enums;
using UnityEngine;
using Evolution.Managers;

namespace Evolution.Models {
  /// <summary>
  /// Zoo variant of a creature; type selects the prefab row together with lvlOnWorld.
  /// </summary>
  [System.Serializable]
  public class ZooCreatureModel : BaseCreatureModel {
    public ZooCreatureEnum type;

    /// <summary>
    /// Имя вида (ZooCreatureEnum) — по нему ищутся параметры существа.
    /// </summary>
    public string id;

    /// <summary>
    /// Размер на карте зоопарка (ZooCreatureSize).
    /// </summary>
    public int size;

    public int lvlOnWorld;
    public BiomeEnum biomeEnum;
    public bool unlockSpawning;
    public CreatureTypedModel CreatureTypedModel;

    /// <summary>
    /// Процент ДНК, который существо даёт соседям, по его уровню.
    /// </summary>
    public AnimationCurve tagAffect;

    public ZooCreatureEnum ZooCreatureEnum => type;

    public ZooCreatureModel() {
    }

    /// <summary>
    /// Новое существо вида inType с параметрами inParameters.
    /// </summary>
    public ZooCreatureModel(ZooCreatureModel inParameters, ZooCreatureEnum inType, bool inUnlockSpawning) {
      level = inParameters.level;
      size = inParameters.size;
      lvlOnWorld = inParameters.lvlOnWorld;
      biomeEnum = inParameters.biomeEnum;
      CreatureTypedModel = inParameters.CreatureTypedModel;
      tagAffect = inParameters.tagAffect;
      type = inType;
      id = inType.ToString();
      unlockSpawning = inUnlockSpawning;
    }

    public float getDNAps() {
      return CreatureTypedModel != null ? CreatureTypedModel.DNAClickValue : 0f;
    }

    /// <summary>
    /// Объект существа в сцене, пока оно там есть; в сохранение не входит.
    /// </summary>
    [NonSerialized, Newtonsoft.Json.JsonIgnore]
    public GameObject gameObject;

    public override bool Equals(BaseCreatureModel inBaseCreatureModel) {
      return base.Equals(inBaseCreatureModel);
    }

    /// <summary>
    /// Appends the type so two creatures equal in base fields still print differently.
    /// </summary>
    public override string ToString() {
      return base.ToString() + type;
    }
  }
}

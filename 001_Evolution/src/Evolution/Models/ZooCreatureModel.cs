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

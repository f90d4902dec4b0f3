using System;
using System.Collections.Generic;
using Evolution.Enums;

namespace Evolution.Models
{
    /// <summary>
    /// Параметры вида существа зоопарка: ДНК за клик и пришельцы, что на него влияют.
    /// </summary>
    [Serializable]
    public class CreatureTypedModel
    {
        public ZooCreatureEnum zooCreatureEnum;
        public float DNAClickValue;
        public AlienTagAffects alienTagAffects = new AlienTagAffects();
    }
}

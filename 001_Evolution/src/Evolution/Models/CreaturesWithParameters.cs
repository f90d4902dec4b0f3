using System.Collections.Generic;
using System.Linq;

namespace Evolution.Models
{
    /// <summary>
    /// Существа зоопарка вместе с их параметрами.
    /// </summary>
    public class CreaturesWithParameters
    {
        public readonly List<ZooCreatureModel> creaturesModels;

        public CreaturesWithParameters(List<ZooCreatureModel> inCreaturesModels)
        {
            creaturesModels = inCreaturesModels;
        }

        /// <summary>
        /// Первое существо вида inId (имя ZooCreatureEnum), или null.
        /// </summary>
        public ZooCreatureModel GetCreatureModelById(string inId)
        {
            return creaturesModels.FirstOrDefault(model => model.id == inId);
        }
    }
}

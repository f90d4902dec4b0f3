using System.Collections.Generic;
using Evolution.Managers;

namespace Evolution.Models
{
    /// <summary>
    /// Задания шаттла по умолчанию, по id.
    /// </summary>
    public static class ShuttleTaskModelProvider
    {
        /// <summary>
        /// Основные задания: долететь, залив топливо во все ветки.
        /// </summary>
        public static readonly Dictionary<string, ShuttleTaskModel> DefaultModels = new Dictionary<string, ShuttleTaskModel>
        {
            { "BASIC_1_TaskTime", new ShuttleTaskModel(TaskType.FOR_FUEL, 3000f, 0f) { TypeFuel = FuelType.COMMON } },
            { "BASIC_2_TaskTime", new ShuttleTaskModel(TaskType.FOR_FUEL, 5000f, 0f) { TypeFuel = FuelType.MEDIUM } },
            { "BASIC_3_TaskTime", new ShuttleTaskModel(TaskType.FOR_FUEL, 10000f, 0f) { TypeFuel = FuelType.MAX } },
            { "BASIC_4_TaskTime", new ShuttleTaskModel(TaskType.FOR_FUEL, 10000f, 0f) { TypeFuel = FuelType.MAX } }
        };
    }
}

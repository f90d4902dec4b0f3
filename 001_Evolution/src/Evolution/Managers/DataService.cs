using Evolution.Models;

namespace Evolution.Managers
{
    /// <summary>
    /// Данные игры для менеджеров: одно сохранение, PersistentData.Instance.
    /// </summary>
    public class DataService : IDataService, IDataManager
    {
        public PersistentData persistentData => PersistentData.Instance;

        public ShuttleModel shuttle => persistentData.shuttle;

        public GameProfile gameProfile => persistentData.gameProfile;

        public PersistentData getData()
        {
            return persistentData;
        }

        public void saveProfile()
        {
            persistentData.Save();
        }

        /// <summary>
        /// Существо наибольшего уровня игрока, на deltaLevel ниже.
        /// </summary>
        public CreatureModel getLastCreature(int deltaLevel = 0)
        {
            return new CreatureModel(persistentData.evoMaxLevel - deltaLevel, persistentData.currentBranch);
        }
    }
}

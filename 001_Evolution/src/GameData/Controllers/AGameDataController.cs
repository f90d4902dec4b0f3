using Evolution.Models;
using GameData.Controllers.Operations;
using Newtonsoft.Json;
using UnityEngine.SceneManagement;

namespace GameData.Controllers
{
    /// <summary>
    /// Место, где лежит сохранение: записать текст сохранения, прочитать его обратно.
    /// </summary>
    public abstract class AGameDataController
    {
        public abstract Operation save(string inJson);

        public abstract LoadOperation load();

        /// <summary>
        /// Найденное сохранение (облачное) становится сохранением игры: оно записывается, и главная
        /// сцена открывается заново уже на нём.
        /// </summary>
        public void RestoreBackup(PersistentData inData)
        {
            JsonConvert.PopulateObject(inData.toJson(), PersistentData.Instance,
                new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
            PersistentData.Instance.Save(true);
            SceneManager.LoadScene(1);
        }

        /// <summary>
        /// От найденного сохранения отказались: на сервер поверх него уходит сохранение этого
        /// устройства.
        /// </summary>
        public void DeleteBackup()
        {
            PersistentData.Instance.Save();
        }
    }
}

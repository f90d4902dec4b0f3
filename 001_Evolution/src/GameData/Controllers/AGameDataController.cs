using GameData.Controllers.Operations;

namespace GameData.Controllers
{
    /// <summary>
    /// Место, где лежит сохранение: записать текст сохранения, прочитать его обратно.
    /// </summary>
    public abstract class AGameDataController
    {
        public abstract Operation save(string inJson);

        public abstract LoadOperation load();
    }
}

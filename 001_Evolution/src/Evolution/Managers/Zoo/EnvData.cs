using Evolution.Models;

namespace Evolution.Managers.Zoo
{
    /// <summary>
    /// ДНК, которую даёт вид существа.
    /// </summary>
    public class EnvData
    {
        private readonly CreatureTypedModel typedModel;

        public EnvData(CreatureTypedModel inTypedModel)
        {
            typedModel = inTypedModel;
        }

        /// <summary>
        /// inPercent процентов от ДНК за клик этого вида.
        /// </summary>
        public float countPercentDna(float inPercent)
        {
            return typedModel.DNAClickValue * inPercent / 100f;
        }
    }
}

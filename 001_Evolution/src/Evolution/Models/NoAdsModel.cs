using System;

namespace Evolution.Models
{
    /// <summary>
    /// Бесплатные кристаллы за рекламу: когда их снова можно взять.
    /// </summary>
    [Serializable]
    public class NoAdsModel
    {
        public DateTime buyGemTimer;
    }
}

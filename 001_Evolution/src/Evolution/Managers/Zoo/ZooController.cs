/*
 * Sums one zoo creature's DNA per second. recalc runs for the creature's own biome or for the
 * current one. It adds the DNA of each alien tag affect into alienDNAps and triggers ZOO_RECALC.
 * DNAps adds the click value to that sum and scales it by BOOSTERS_COEF. As a bean, the controller
 * joins GrandManager while enabled. destroy calls the game controller's memento when one is
 * injected.
 */
using Evolution;
using Evolution.Bean;
using Evolution.Enums;
using Evolution.Models;
using Evolution.Observer;
using UnityEngine;

namespace Evolution.Managers.Zoo
{
    public class ZooController : BeanMonoBehaviour
    {
        [DagonInjection] 
        BiomeManager _biomeManager;
        [DagonInjection]
        GameController _GC;
        [DagonInjection]
        PersistentData _data;
        /// <summary>
        /// Without a model the rate is 0. For example, an alienDNAps of 2 and a click value of 3
        /// give 5 times BOOSTERS_COEF.
        /// </summary>
        public float DNAps => model != null ? (alienDNAps + model.CreatureTypedModel.DNAClickValue) *
            Global.BOOSTERS_COEF : 0.0f;
        public ZooCreatureModel model;
        public BiomeEnum biome;

        /// <summary>
        /// Образец существа на префабе.
        /// </summary>
        public ZooCreatureModel zooCreatureModel;
        public int rankUp;
        float alienDNAps;
        
        [Mail]
        void recalc(BiomeEnum inBiomeEnum)
        {
            // A controller whose biome is CURRENT recalculates for every biome.
            if (biome != BiomeEnum.CURRENT && inBiomeEnum != biome)
                return;


            if (model != null)
            {
                alienDNAps = 0.0f;
                foreach (var tmp in model.CreatureTypedModel.alienTagAffects.Get())
                    alienDNAps += getAliendDNAps(tmp);
            }

            this.trigger(MailEnum.ZOO_RECALC);
        }
        
        /// <summary>
        /// An alien that goes away (a new scene, a reset save) leaves the zoo's DNA sum.
        /// </summary>
        void OnDestroy()
        {
            GrandManager.ZooManager.destroy(this);
        }

        public void destroy()
        {
            if(_GC != null)
                _GC.memento();
        }

        public bool isZooCreatureType(ZooCreatureEnum inType)
        {
            // A null model counts as matching any type.
            return (model?.CreatureTypedModel.zooCreatureEnum ?? inType) == inType;
        }

        public static float getAliendDNAps(ZooCreatureModel inZooCreatureModel)
        {
            var data=new EnvData(inZooCreatureModel.CreatureTypedModel);
            return data.countPercentDna(inZooCreatureModel.tagAffect.Evaluate(inZooCreatureModel.level));
        }
    }
}

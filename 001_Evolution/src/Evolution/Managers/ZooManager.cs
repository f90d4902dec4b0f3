/*
 * Keeps the zoo's creature bookkeeping: queries and unlocks over the creature models in persistent
 * data, biome upgrade tables read from game config at construction, and the live ZooController
 * instances that spawning creates. Spawned controllers feed sumDNAps and getZooControllerByType,
 * while getListForUnlocking lets GameController try to unlock incubators once per rise of its
 * unlocking code.
 */
using System.Collections.Generic;
using System.Linq;
using Evolution.Enums;
using Evolution.Managers.Zoo;
using Evolution.Models;
using Evolution.Observer;
using UnityEngine;

namespace Evolution.Managers
{
    public class ZooManager
    {
        [DagonInjection]
        private PersistentData _data;
        
        [DagonInjection]
        private GameController _GC;

        /// <summary>
        /// Holds only controllers made by spawning and not yet passed to destroy; sumDNAps and
        /// getZooControllerByType read this list, not the saved models.
        /// </summary>
        private List<ZooController> zooControllers = new List<ZooController>();

        public int[] creatureHatchesForBiomeUpgrade;
        public int[] biomeUpgradeCost;
        public int[] biomeUpgradeCostGems;

        /// <summary>
        /// Цены уровней биомов — из GameConfig.
        /// </summary>
        public ZooManager()
        {
            // The three arrays are taken from game config as they are; GetZooHatchesCount indexes
            // creatureHatchesForBiomeUpgrade by biome number.
            var settings = DBs.DBGameConfig.Instance.gameConfigItem.settings;
            creatureHatchesForBiomeUpgrade = settings.creatureHatchesForBiomeUpgrade;
            biomeUpgradeCost = settings.biomeUpgradeCost;
            biomeUpgradeCostGems = settings.biomeUpgradeCostGems;
        }

        /// <summary>
        /// Holds the incubator unlocking code seen at the last unlock attempt; getListForUnlocking
        /// compares against it.
        /// </summary>
        public int lastInubatorsUnlockingLevel = 0;

        private int[] valuesArray;

        /// <summary>
        /// Кнопка кликера на карте зоопарка.
        /// </summary>
        public GameObject ClickerButton;

        public bool isActive;

        /// <summary>
        /// Карта зоопарка открыта или закрыта.
        /// </summary>
        public void ActivateZoo(bool inActive)
        {
            isActive = inActive;
        }

        public int getZooCountByZooCreatureEnum(ZooCreatureEnum inZooCreatureEnum)
        {
            return _data.creaturesWithParameters.creaturesModels.Count(model
                        => model.unlockSpawning == true
                           && string.Equals(model.id, inZooCreatureEnum.ToString()));
        }

        public int getZooCountByBiomeEnum(BiomeEnum inBiomeEnum)
        {
            // Biomes are matched by name, and only creatures with unlockSpawning set are counted.
            return _data.creaturesWithParameters.creaturesModels.Count(model
                        => model.unlockSpawning == true
                           && string.Equals(model.biomeEnum.ToString(), inBiomeEnum.ToString()));
        }

        public int GetZooHatchesCount()
        {
            return _data.creaturesWithParameters.creaturesModels.Sum(model =>
            {
                // Locked creatures add 0 and MEADOW creatures add 1. Creatures in other biomes add
                // the config value at the index parsed from their biome name from the seventh
                // character on; a name with no number there makes the parse throw.
                return 
                    !model.unlockSpawning ? 0 
                    : model.biomeEnum == BiomeEnum.MEADOW ? 1
                    : creatureHatchesForBiomeUpgrade[int.Parse(model.biomeEnum.ToString().Substring(6))];
            });
        }

        public int GetTotalBiomesLvel()
        {
            var x = 0;

            // Only biomes above level 0 count, each adding its level plus 16: levels {0, 2, 3}
            // give 5 + 32 = 37.
            x += _GC.currentbiomeLevel.Where(item => item > 0)
                .Aggregate(0, (inc, item) => inc + item);

            x += 16 * _GC.currentbiomeLevel.Count(item => item > 0);

            return x;
        }

        public int getZooUnlockLevelByZooCreatureEnum(ZooCreatureEnum inZooCreatureEnum)
        {
            return _data.creaturesWithParameters.creaturesModels
                                                .Where(zooCreatureModel => zooCreatureModel.id == inZooCreatureEnum.ToString())
                                                .Select(model => model.level).Min();
        }

        public void unlockZooByZooCreatureEnum(ZooCreatureEnum inZooCreatureEnum)
        {
            // Every model of that kind is unlocked, and then a COLLECT_NEW_ZOO_CREATURE mail is
            // triggered, a mail name that ShuttleTaskManager.sendMail counts as a task event.
            _data.creaturesWithParameters.creaturesModels
                 .Where(zooCreatureModel => zooCreatureModel.id == inZooCreatureEnum.ToString())
                 .ToList()
                 .ForEach(item =>
                  {
                      item.unlockSpawning = true;
                  });
            this.trigger(MailEnum.COLLECT_NEW_ZOO_CREATURE, inZooCreatureEnum);
        }

        public void unclockFirstZooFromIncubator(ZooCreatureEnum inZooCreatureEnum)
        {
            // Unlike unlockZooByZooCreatureEnum, this unlocks only the first model of the kind,
            // sends no mail, and throws if the kind has no model.
            _data.creaturesWithParameters.creaturesModels
                .First(zooCreatureModel => zooCreatureModel.id == inZooCreatureEnum.ToString())
                .unlockSpawning = true;
        }

        public ZooPrefabs getNextUnlockingZooCreature(ZooCreatureEnum inZooCreatureEnum)
        {
            var arrayForUnlocking = getListForUnlocking();
            
            // The enum's numeric value is the index into the prefab list; values past its end give
            // null.
            var id = (int) inZooCreatureEnum;

            return id < arrayForUnlocking.Length ? arrayForUnlocking[id] : null;
        }

        public ZooPrefabs[] getListForUnlocking()
        {
            // GameController is asked to unlock incubators only when its unlocking code has risen
            // above the last recorded one; either way the same prefab array is returned.
            if(_GC.CurrentUnlockingIncubatorsCode() <= lastInubatorsUnlockingLevel) 
                return _GC.zooPrefabs.prefabs;

            _GC.attempUnlockIncubator(_data.creaturesWithParameters.creaturesModels.ToList());

            lastInubatorsUnlockingLevel = _GC.CurrentUnlockingIncubatorsCode();

            return _GC.zooPrefabs.prefabs;
        }

        /// <summary>
        /// Получить сумму DNAps всех существ, расположеных в зоопарке
        /// </summary>
        public float sumDNAps()
        {
            // Only spawned controllers count, and those whose model is locked add 0.
            return zooControllers.Sum(controller =>
            {
                return 
                    controller.model.unlockSpawning == false ? 0
                    : controller.model.getDNAps();
            });
        }

        /// <summary>
        /// создать существо
        /// </summary>
        public ZooController spawning(ZooCreatureModel inZooCreatureModel)
        {
            // The creature is an instance of its kind's prefab, in the lab's creature container.
            var alien = _GC.zooPrefabs.getZooPrefab(inZooCreatureModel);

            // The model and its object are linked both ways: the model keeps the new gameObject
            // and the controller keeps the model.
            var result = UnityEngine.Object.Instantiate(alien.prefab).GetComponent<ZooController>();
            result.transform.SetParent(_GC._labController.creatureContainer);
            inZooCreatureModel.gameObject = result.gameObject;
            result.biome = _GC.actualBiome.GetBiome(inZooCreatureModel.biomeEnum.ToString());

            // rankUp is nonzero only when the biome passes StartGame.IsNotOverBiomeLvl and its
            // current level is below CURRENT_BIOME_LEVEL; in that case it is
            // StartGame.LvlUpCreature for that biome with -1.
            result.rankUp = StartGame.IsNotOverBiomeLvl(inZooCreatureModel.biomeEnum.ToString()) && _GC.currentbiomeLevel[(int) inZooCreatureModel.biomeEnum] < _GC.CURRENT_BIOME_LEVEL
                ? StartGame.LvlUpCreature(inZooCreatureModel.biomeEnum.ToString(), -1)
                : 0;

            result.model = inZooCreatureModel;

            zooControllers.Add(result);

            return result;
        }

        public void destroy(ZooController controller)
        {
            Debug.LogError(controller);
            // Only the tracking list is updated; the creature's GameObject is not touched here.
            zooControllers.Remove(controller);
        }

        /// <summary>
        /// Получить контроллер существа по виду
        /// </summary>
        public ZooController getZooControllerByType(ZooCreatureEnum alienType)
        {
            // Returns the first spawned controller of that kind, or null if none is tracked.
            return zooControllers.FirstOrDefault(controller => 
            {
                return controller.model.ZooCreatureEnum == alienType;
            });
        }
    }
}

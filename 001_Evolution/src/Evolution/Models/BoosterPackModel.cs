/*
 * Builds a booster pack of creature items. generatedPack first chooses the skin source: the
 * current event's skin list when the event controller reports an exclusive skin, otherwise the
 * general skin list. It then makes one item per config entry. Each getPack either draws an
 * exclusive skin by rarity, or picks a low-level creature and keeps or drops its skin by that
 * rarity's probability.
 */
using System.Collections.Generic;
using Evolution.Profile.Models;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Evolution.Models
{
	public class BoosterPackModel
	{
		public SkinsModel skins;
		public BoosterPackItem[] items;

		/// <summary>
		/// inConfig needs at least count entries, since entry i feeds item i.
		/// </summary>
		public void generatedPack(UnpackConfigItem[] inConfig, int count = 5)
		{
			switchArray();
			items = new BoosterPackItem[count];
			for (int i = 0; i < count; i++)
			{
				items[i] = getPack(inConfig[i]);
			}
		}

		private void switchArray()
		{
			BranchType tryGetSkin = EventController.Instance.exclusiveSkinShow();
			if (tryGetSkin != BranchType.Random)
			{
				// получим массив существ для рандома
				var eventItem = Json.Instance.eventCreatureLoader.eventList[EventController.Instance.getEvent()];
				skins = new SkinsModel(eventItem.skinsList, tryGetSkin, EventController.Instance.getEvent());
			}
			else
				skins = new SkinsModel(Json.Instance.skinsLoader.skinsList);
		}

		/// <summary>
		/// Получение элемента бустер пака, с псевдо-рандомным существом.
		/// </summary>
		/// <param name="unpackConfigItem"> Настройка элемента пака </param>
		/// <returns> Возвращает модель бустер пака </returns>
		public BoosterPackItem getPack(UnpackConfigItem unpackConfigItem)
		{
			var typeColor = unpackConfigItem.rareType;
			var resourcesCurrency = unpackConfigItem.bonusResource;

			// Gathers creatures of evolution level -2 to 1, widening the window upward as needed,
			// that the player's level has reached.
			this.getLowSkins (-2, 1, out var result);
			GameController.instance.logService.Log(new[] { LogItem.IntegerItem("skins.size", result.Count) });
			BoosterPackItem boosterPackItem;

			//if current event
			if (skins.isExclusive)
			{
				var gettedSkin = skins.getSkin(typeColor);
				var creatureModel = new CreatureModel(gettedSkin.evoLevel, gettedSkin.getSkinType());
				boosterPackItem = new BoosterPackItem(creatureModel, resourcesCurrency);
				boosterPackItem.isExclusive = true;
			}
			else
			{
				var gettedSkin = result[Random.Range(0, result.Count)];

				//if skin no event:
				if (skins.probabilityChance(typeColor))
				{
					var creatureModelSkin = (CreatureModel)gettedSkin;
					boosterPackItem = new BoosterPackItem(creatureModelSkin, resourcesCurrency);
				}
				else
				{
					var gettedPrimalSkin = gettedSkin;
					// If the rarity roll fails, the item's skin type is set to Random.
					gettedPrimalSkin.typeSkin = BranchType.Random;
					boosterPackItem = new BoosterPackItem(gettedPrimalSkin, resourcesCurrency);
				}
			}

			return boosterPackItem;
		}

		private void getLowSkins(int inMinEvoLevel, int inMaxEvoLevel, out List<BoosterPackItem> inBoosterPackItems)
		{
			inBoosterPackItems = new List<BoosterPackItem>();
			int tmp = 0;
			int circle = 0;
			// Loops until at least three items are collected. From the third pass on, the max
			// level rises by one per pass, so pass 3 uses 2 and pass 4 uses 3. Each pass rescans
			// every creature, so a match is added again: one eligible level-0 creature gives three
			// copies after three passes.
			while (inBoosterPackItems.Count < 3)
			{
				if (tmp != circle)
				{
					if (circle > inMaxEvoLevel)
						inMaxEvoLevel++;
					tmp = circle;
				}
				for (int i = 0; i < skins.randomCreatures.Count; i++)
				{
					var creature = skins.randomCreatures[i];
					if ((creature.evoLevel >= inMinEvoLevel && creature.evoLevel <= inMaxEvoLevel) && ResourcesController.Instance.getLevel() >= creature.evoLevel)
					{
						var creatureModel = new CreatureModel(creature.evoLevel, BranchType.Blue);
						inBoosterPackItems.Add(new BoosterPackItem(creatureModel));
					}
				}

				circle++;
			}
		}

	}

}

/*
 * Bundles everything needed to spawn skin creatures for one evolution level and branch: the
 * spawned creature grid, that world's skin prefabs and the game controller's world colliders and
 * bounds. Utils works out the world index and branch from the level, and the prefab list is
 * filtered by adaptation type.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Evolution.Models
{
	public struct ArraysForCreatureOfSkinAndWorld
	{
		public GameObject[,] creatures;
		public GameObject[] prefabs;
		public Collider2D[] worldParent;
		public Collider2D[] worldBounds;
		public int evoWorld;
		public int evoLevel;
		public BranchType branch;
		public bool isSkin;

		public ArraysForCreatureOfSkinAndWorld(GameController inGC, int inEvoLevel, BranchType inCurrentBranchType)
		{
			var indexEvoWorld = Utils.getIndexEvoWorldOfCreature(inEvoLevel);
			var banVariation = Utils.getCurrentBranch(inEvoLevel, inCurrentBranchType); 


			GameObject[] goArray = GameController.instance.DataManager.CreatureArraysForSpawn[banVariation][indexEvoWorld];
			// отбираем все скины, что надо
			var lstGO = new List<GameObject>();
			int InLen = goArray.Length;
			for (int j = 0; j < InLen; j++)
			{
				var model = inGC.DataManager.GetAdaptationModel(goArray[j]);
				// Only prefabs whose adaptation model type is Skin are kept; if none match,
				// prefabs becomes an empty array.
				if (model.type == (short) AdaptationType.Skin)
				{
					lstGO.Add(goArray[j]);
				}
			}

			var goARR = inGC.AdaptationManager.CreaturesForSpawmEvoIndexSkin;
			var gameObjectsARR = goARR[banVariation];
			var gameObjectsARR2 = gameObjectsARR[indexEvoWorld];
			creatures = gameObjectsARR2;
			prefabs = lstGO.ToArray();
			worldParent = inGC.colliders2D;
			worldBounds = inGC.bounds2D;
			evoWorld = indexEvoWorld;
			evoLevel = inEvoLevel;
			branch = banVariation;
			// isSkin is true for any requested branch other than Random.
			isSkin = inCurrentBranchType != BranchType.Random;
		}
	}
}

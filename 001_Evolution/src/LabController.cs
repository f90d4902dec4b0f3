using System;
using System.Collections.Generic;
using System.Linq;
using Evolution.Bean;
using Evolution.Enums;
using Evolution.Managers;
using Evolution.Models;
using UnityEngine;

/// <summary>
/// Lab screen that moves the camera between spawn, incubator and habitats, shows the egg by player
/// level and spawns DNA particle effects.
/// </summary>
public class LabController : BeanMonoBehaviour
{
	[DagonInjection]
	private IncubatorManager _incubatorManager;

	[DagonInjection]
	private ZooManager _zooManager;

	public Collider2D zooCameraBounds;

	public Collider2D[] zooBounds;

	public Transform[] biomesPos;

	public Transform incubatorPos;

	public GameObject[] biomeStatesSwamp;

	public GameObject[] biomeStatesDesert;

	public GameObject[] biomeStatesGrass;

	public GameObject[] biomeFxLevelUp;

	public GameObject eggObject;

	public SpriteRenderer eggSprite;

	public Transform spawnPoint;

	public Transform creatureContainer;

	public int incubatorsUnlocked;

	public GameObject firstClickAura;

	public LabStage stage;

	/// <summary>
	/// The lab's upgrades (the LabUpgrades rows): their saved levels take effect at the lab's start.
	/// </summary>
	public LabUpgradeBase[] labUpgrades;

	private GameController _gameController;

	public static LabController instance;

	/// <summary>
	/// The incubator the storage is opened for (the window's put button).
	/// </summary>
	public int currentSelectedIncubator;

	/// <summary>
	/// Each second the zoo's aliens earn their DNA into the stored DNA (StorageDNA).
	/// </summary>
	private TimeManager zooDNATimer;

	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		// Looked up once here, so the camera move methods only work after Start has run.
		_gameController = FindObjectOfType<GameController>();
		MoveCameraToSpawn();
		RefreshIncubators();
		RefreshBiomesLevelState();
		RefreshAlienDNAPS();
		foreach (LabUpgradeBase labUpgrade in labUpgrades)
			labUpgrade.ApplyUpgrade();
		zooDNATimer = new TimeManager(1f, EarnZooDNA);
	}

	private void EarnZooDNA()
	{
		PersistentData data = PersistentData.Instance;
		data.alienDNAPS = _zooManager.sumDNAps() * data.labUpgradeADNKIncomeValue;
		data.alienDNAStored += data.alienDNAPS;
	}

	/// <summary>
	/// The lab's window opens on its egg storage, or closes.
	/// </summary>
	public void OnStoragePressed(bool inShow)
	{
		UIEnvironment.instance.laboratory.gameObject.SetActive(inShow);
		if (inShow)
			UIEnvironment.instance.laboratory.OnSwitchButton(1);
	}

	/// <summary>
	/// The lab's window, while open, shows the incubators and the storage anew.
	/// </summary>
	public void LaboratoryIncubatorCheck()
	{
		if (UIEnvironment.instance.laboratory.gameObject.activeSelf)
			UIEnvironment.instance.laboratory.RefreshLaboratory();
	}

	/// <summary>
	/// The incubation time of incubator inIndex, in seconds: shorter with the lab's incubation upgrade of its egg's biome.
	/// </summary>
	public float UpdateDestroyTimerSpan(float inBase, int inIndex)
	{
		int biome = (int)PersistentData.Instance.incubatorEggs[inIndex].typeEgg;
		float[] saved = PersistentData.Instance.labUpgradeIncubationTimeValue;
		return biome < saved.Length ? inBase * (1f - saved[biome]) : inBase;
	}

	private void RefreshIncubators()
	{
		// The egg appears once the player's level reaches iAdAvailableOnLevel, and stays hidden
		// below it.
		eggObject.SetActive(EvolutionGame.staticData.level >= EvolutionGame.staticData.adSettings.iAdAvailableOnLevel);
	}

	/// <summary>
	/// Runs on the "ReopenPopups" message so the egg state is checked again.
	/// </summary>
	[Mail("ReopenPopups")]
	public void RefreshLab()
	{
		RefreshIncubators();
		RefreshAlienDNAPS();
	}

	/// <summary>
	/// The lab button: the camera goes to the lab's incubators.
	/// </summary>
	public void OnLabPressed()
	{
		MoveCameraToIncubator();
	}

	public void MoveCameraToSpawn()
	{
		MoveCameraToPos(spawnPoint.position);
	}

	public void MoveCameraToBiome(int _ind)
	{
		// _ind must be a valid index into biomesPos.
		MoveCameraToPos(biomesPos[_ind].position);
	}

	public void MoveCameraToIncubator()
	{
		MoveCameraToPos(incubatorPos.position);
	}

	private void MoveCameraToPos(Vector3 toPos)
	{
		// Enter the moving state before the move starts; the callback puts the camera back to
		// loitering when the move finishes.
		Globals.cameraState.TransitionTo(Globals.movingCameraState);
		_gameController.MoveCameraToPos(toPos, delegate
		{
			Globals.cameraState.TransitionTo(Globals.loitersCameraState);
		});
	}

	private void Update()
	{
		zooDNATimer?.tick(Time.deltaTime);
	}

	public void RefreshAlienDNAPS()
	{
		// Earlier effects are destroyed first so repeated calls do not pile up objects.
		LabPSController labPS = GetComponentInChildren<LabPSController>();
		if (labPS.ps != null)
		{
			for (int index = labPS.ps.Length - 1; index >= 0; index--)
			{
				UnityEngine.Object.Destroy(labPS.ps[index]);
			}
		}
		labPS.ps = new GameObject[0];
		int i;
		// One cube per 10 DNA, capped at MAX_PS. With 25 DNA, cubes spawn at i = 0, 10, 20 and i
		// ends at 30.
		for (i = 0; i < Mathf.Min(EvolutionGame.staticData.alienDNA, labPS.MAX_PS); i += 10)
		{
			GameObject[] cubes = labPS.cubePS;
			// cubePS must not be empty.
			GameObject gameObject = UnityEngine.Object.Instantiate((cubes.Length <= UnityEngine.Random.Range(0, cubes.Length)) ? null : cubes[UnityEngine.Random.Range(0, cubes.Length)]);
			gameObject.transform.parent = labPS.transform;
			// Multiplying Vector3.one places every effect on the x=y=z diagonal, within ±1.9.
			gameObject.transform.localPosition = Vector3.one * UnityEngine.Random.Range(-1.9f, 1.9f);
			// ps keeps every spawned object so the next call can destroy it.
			GameObject[] grown = new GameObject[labPS.ps.Length + 1];
			labPS.ps.CopyTo(grown, 0);
			grown[grown.Length - 1] = gameObject;
			labPS.ps = grown;
		}
		// Coins count the capped DNA less the last cube's start. With 25 DNA that is 25 - 20 = 5. With
		// 0 DNA, i stays 0, so no coin spawns.
		for (int j = 0; j < Mathf.Min(EvolutionGame.staticData.alienDNA, labPS.MAX_PS) - Mathf.Max(0, i - 10); j++)
		{
			GameObject[] coins = labPS.moneyPS;
			GameObject coinObject = UnityEngine.Object.Instantiate((coins.Length <= UnityEngine.Random.Range(0, coins.Length)) ? null : coins[UnityEngine.Random.Range(0, coins.Length)]);
			coinObject.transform.parent = labPS.transform;
			coinObject.transform.localPosition = Vector3.one * UnityEngine.Random.Range(-1.9f, 1.9f);
			coinObject.transform.rotation = UnityEngine.Random.rotation;
			GameObject[] grown = new GameObject[labPS.ps.Length + 1];
			labPS.ps.CopyTo(grown, 0);
			grown[grown.Length - 1] = coinObject;
			labPS.ps = grown;
		}
	}

	public void SetStage(LabStage inStage, bool isFirstStart = false)
	{
		stage = inStage;
	}

	/// <summary>
	/// Each stage of the lab mines its own ore.
	/// </summary>
	public int GetOreTypeByStage()
	{
		return (int)stage;
	}

	public void ShowFirstClickAura(bool inShow)
	{
		firstClickAura.SetActive(inShow);
	}

	public void BoostEggTime()
	{
	}

	/// <summary>
	/// The biome goes up a level: its level-up effect plays and its scenery follows.
	/// </summary>
	public void LevelUpBiome(int _ind)
	{
		_gameController.currentbiomeLevel[_ind]++;
		biomeFxLevelUp[_ind].SetActive(true);
		RefreshBiomesLevelState();
	}

	/// <summary>
	/// Each biome (swamp, desert, grass) shows the scenery of its level.
	/// </summary>
	public void RefreshBiomesLevelState()
	{
		GameObject[][] states = { biomeStatesSwamp, biomeStatesDesert, biomeStatesGrass };
		for (int biome = 0; biome < states.Length; biome++)
			for (int level = 0; level < states[biome].Length; level++)
				states[biome][level].SetActive(level == _gameController.currentbiomeLevel[biome]);
	}
}

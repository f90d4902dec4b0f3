using UnityEngine;
using System;
using System.Collections.Generic;

public class GameControllerPlanet : MonoBehaviour {

    public static GameControllerPlanet instance;

    public float dnaValue;
    public bool[] creaturesUnlocked = new bool[10]; 

    public Collider2D[] worldBounds; //we use left, right and top bounds

    public GameObject[] creaturesPrefab;

    public float[] unlockCost;
    public float[] priceCost; 

    public List<GameObject> creaturesArray;
    public UIIngamePlanet _uiIngame;

    private void Awake() {
        instance = this;
    }

    // Use this for initialization
    void Start () {
        int startingCreatures;


        if(!PlayerPrefs.HasKey("MaxMinebex_DNABank"))
            FillInitialData();

        if(MRGS.MRGSCore.instance.eventController.isEvent(MRGS.MRGSEventLocation.planet))
            DNABankSelector.instance.proccessBalanseEvent(PlayerPrefs.GetFloat("MaxMinebex_DNABank"));
        else
            DNABankSelector.instance.proccessBalanse(PlayerPrefs.GetFloat("MaxMinebex_DNABank"));
        dnaValue = PlayerPrefs.GetFloat("MaxMinebex_DNABank");

	    if (ValSettings.state.TutorialDone == false)
        {
            UIKitty.instance.KittyModel.SetActive(true);
            UIKitty.instance.ShowFirstStep();
            startingCreatures = 1;
        }
        else
        {
            startingCreatures = 2;
        }
        for (int i = 0; i < startingCreatures; i++)
	    {
            SpawnCreature(1);      
	    }
        

        _uiIngame = transform.Find("UIPlanetIngame").GetComponent<UIIngamePlanet>();
        _uiIngame.initUI(dnaValue);


    }


    private void FillInitialData()
    {
        PlayerPrefs.SetFloat("MaxMinebex_DNABank", 50);
        unlockCost[0] = 0;
        unlockCost[1] = 50;
        unlockCost[2] = 300;
        unlockCost[3] = 1000;
        unlockCost[4] = 3000;
        unlockCost[5] = 4000;
        unlockCost[6] = 10000;
        unlockCost[7] = 30000;
        unlockCost[8] = 100000;
        unlockCost[9] = 300000;

        priceCost[0] = 1;
        priceCost[1] = 5;
        priceCost[2] = 10;
        priceCost[3] = 80;
        priceCost[4] = 320;
        priceCost[5] = 1280;
        priceCost[6] = 5120;
        priceCost[7] = 20480;
        priceCost[8] = 81920;
        priceCost[9] = 327680;

        ValSettings.state.pricesVar.priceAD = 50f;
        ValSettings.state.pricesVar.priceCreatures = priceCost;
    }

    /// <summary>
    /// DNA into the bank (a negative value spends it); the bank is kept.
    /// </summary>
    public void AddDna(float val)
    {
        dnaValue += val;
        PlayerPrefs.SetFloat("MaxMinebex_DNABank", dnaValue);
        if(MRGS.MRGSCore.instance.eventController.isEvent(MRGS.MRGSEventLocation.planet))
            DNABankSelector.instance.proccessBalanseEvent(dnaValue);
        else
            DNABankSelector.instance.proccessBalanse(dnaValue);
    }

    public void CheckFuse(GameObject creatureObj)
    {
        int index = creaturesArray.IndexOf(creatureObj);

        for(int i = index; i < creaturesArray.Count; i++)
        {
            if(i + 1 != creaturesArray.Count)
            {
                Creature first = creaturesArray[i].GetComponent<Creature>();
                Creature sec = creaturesArray[i + 1].GetComponent<Creature>();
                if(first.level == sec.level)
                {
                    first.mergeCreatures(sec);
                }
            }

        }
        if (ValSettings.state.TutorialDone == false)
        {
            

            if(creaturesArray.Count == 1)
            {
                UIKitty.instance.ShowSecondStep();
            } else
            {
                ValSettings.state.TutorialDone = true;
                StartCoroutine(ValSettings.state.SaveState());
                UIKitty.instance.KittyModel.SetActive(false);
                UIKitty.instance.transform.Find("BubbleTutor").gameObject.SetActive(false);

                UIKitty.instance.KittyModel.transform.Find("Kitty").gameObject.GetComponent<Kitty_Movement_Rand>().StartRandMove();
            }

            
        }
    }

    public void SpawnCreature(int level)
    {
        GameObject creature = Instantiate(creaturesPrefab[level - 1],new Vector3(UnityEngine.Random.Range(worldBounds[0].bounds.min.x,worldBounds[1].bounds.max.x),
                                                                UnityEngine.Random.Range(worldBounds[0].bounds.min.y,worldBounds[2].bounds.min.y),0),Quaternion.Euler(0,0,UnityEngine.Random.Range(0,360)));
        creature.transform.localScale += new Vector3(0.3f, 0.3f, 0.3f);

        creaturesArray.Add(creature);
    }

    void FixedUpdate()
    {
#if UNITY_EDITOR
        if (Application.isEditor && ValSettings.state.DebugTools != null)
        {
            if (Input.GetKeyDown(KeyCode.S))
            {
                ValSettings.state.DebugTools.instance.UpVaultCreatures(1);

                ValSettings.state.DebugTools.instance.UpVaultCreatures(1);

                ValSettings.state.DebugTools.instance.UpVaultCreatures(2);

                ValSettings.state.DebugTools.instance.UpVaultCreatures(2);
            }

            if (Input.GetKeyDown(KeyCode.C))
            {
                ValSettings.state.DebugTools.instance.UpVaultCreatures(3);
            }
        }
#endif
    }

    // Update is called once per frame
    void Update () {
#if UNITY_EDITOR
        if (Application.isEditor)
        {
            if (Input.GetKeyDown(KeyCode.V))
            {
                dnaValue = 100000;
                PlayerPrefs.SetFloat("MaxMinebex_DNABank", dnaValue);
                _uiIngame.updateLevel();
                _uiIngame.DNAProgresUpdate();
            }
        }
#endif


    }
}

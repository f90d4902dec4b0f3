using UnityEngine;
using UnityEngine.UI;
using Evolution;
using Evolution.Models;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class UISettings : UIBaseWindow {

    public UnityEngine.UI.Toggle soundToggle,
        musicToggle;

    public Slider soundSlider;
    public Slider musicSlider;
    public GameObject goldDNANewIco;
    public GameObject betaReward1Button;
    public GameObject cheatPanel;
    public Text locRegion;
    public GameObject fbLoginButton;
    public Text versionText;
    public Text timePlayedText;
    public GameObject userIdCopyButton;
    public GameObject fbInfoFrame;
    public Text userIDText;

    public GameObject DCIDFrame;
    public Text GameIDText;
    public Text DCIDText;
    public GameObject DCIDCopyButton;

    public Text debugText;
    public GameObject settingBlock;

    [DagonInjection]
    private ISoundManager soundManager;

    private int cheatsEnablerClicked;

    void Update()
    {
        // backbtn
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if(topWindow == this)
                Hide();
        }
    }

    void Start() {
    }
    protected override void OnEnable() {
        base.OnEnable();
        if (PlayerPrefs.HasKey("fortune")) { } else { PlayerPrefs.SetInt("fortune", 0); };

        timePlayedText.text = "(" + GameController.PresentTime(PersistentData.Instance.timePlayed) + ")";
        versionText.text = Application.version;

        soundToggle.isOn = !PersistentData.Instance.soundMuted;
        musicToggle.isOn = !PersistentData.Instance.musicMuted;
        soundSlider.value = PersistentData.Instance.soundVolume * 100f;
        musicSlider.value = PersistentData.Instance.musicVolume * 100f;

        locRegion.text = Localizator.GetLoc("Loc_Language_EN");
        if ((int)PersistentData.Instance.locSetup >= System.Enum.GetValues(typeof(LocaleType)).Length)
            PersistentData.Instance.locSetup = 0;

        switch (PersistentData.Instance.locSetup) {
            case LocaleType.RU:
                locRegion.text = Localizator.GetLoc("Loc_Language_RU");
                break;
            case LocaleType.EN:
                locRegion.text = Localizator.GetLoc("Loc_Language_EN");
                break;
            case LocaleType.DE:
                locRegion.text = Localizator.GetLoc("Loc_Language_DE");
                break;
            case LocaleType.FR:
                locRegion.text = Localizator.GetLoc("Loc_Language_FR");
                break;
            case LocaleType.PT:
                locRegion.text = Localizator.GetLoc("Loc_Language_PT");
                break;
            case LocaleType.ES:
                locRegion.text = Localizator.GetLoc("Loc_Language_ES");
                break;
            case LocaleType.JA:
                locRegion.text = Localizator.GetLoc("Loc_Language_JA");
                break;
            case LocaleType.CN:
                locRegion.text = Localizator.GetLoc("Loc_Language_CN");
                break;
        }

        fbLoginButton.SetActive(!PersistentData.Instance.FBInfo.isLoggedIn);
        fbInfoFrame.SetActive(PersistentData.Instance.FBInfo.isLoggedIn);

        DCIDFrame.SetActive(PersistentData.Instance.AppleId != null);
        if (PersistentData.Instance.AppleId != null)
        {
            GameIDText.text = PersistentData.Instance.FBInfo.userId;
            DCIDText.text = PersistentData.Instance.AppleId;
        }

        userIdCopyButton.SetActive(!Application.isEditor);
        userIDText.gameObject.SetActive(!Application.isEditor);
        userIDText.text = ""+ Social.localUser.id;

        cheatsEnablerClicked = 0;

        cheatPanel.SetActive(cheatPanel.activeSelf);
    }
    
    public void OnCopyDCIDButtonPressed()
    {
        TextEditor te = new TextEditor();
        te.text = PersistentData.Instance.AppleId;
        te.SelectAll();
        te.Copy();
    }

    public void OnCheatsEnablerClick()
    {
        if (cheatPanel.activeSelf)
            return;

        cheatsEnablerClicked++;

        if (cheatsEnablerClicked >= 5)
        {
            cheatPanel.SetActive(true);
        }
    }

    public void GetBetaReward1()
    {
    }

    public void OnSoundToggleClick()
    {
        PersistentData.Instance.soundMuted = !soundToggle.isOn;
    }
    public void OnMusicToggleClick()
    {
        PersistentData.Instance.musicMuted = !musicToggle.isOn;
        soundManager.SetMusicVolume(soundManager.GetMusicVolume());
    }

    public void OnMusicSliderChanged()
    {
        soundManager.SetMusicVolume(musicSlider.value / 100f);
    }

    public void OnSoundSliderChanged()
    {
        PersistentData.Instance.soundVolume = soundSlider.value / 100f;
    }

    public void SetLocRu()
    {
        PersistentData.Instance.locSetup = LocaleType.RU;
        OnLocChanged();
    }
    public void SetLocEn()
    {
        PersistentData.Instance.locSetup = LocaleType.EN;
        OnLocChanged();
    }
    public void SetLocDe()
    {
        PersistentData.Instance.locSetup = LocaleType.DE;
        OnLocChanged();
    }
    public void SetLocFr()
    {
        PersistentData.Instance.locSetup = LocaleType.FR;
        OnLocChanged();
    }
    public void SetLocPt()
    {
        PersistentData.Instance.locSetup = LocaleType.PT;
        OnLocChanged();
    }
    public void SetLocEs()
    {
        PersistentData.Instance.locSetup = LocaleType.ES;
        OnLocChanged();
    }
    public void SetLocJa()
    {
        PersistentData.Instance.locSetup = LocaleType.JA;
        OnLocChanged();
    }
    public void SetLocCn()
    {
        PersistentData.Instance.locSetup = LocaleType.CN;
        OnLocChanged();
    }
    public void SetLocKr()
    {
    }

    void OnLocChanged()
    {
        AudioController.PlaySfx(AudioController.SFX.ButtonPress.ToString());

        locRegion.text = Localizator.GetLoc("Loc_Language_EN");

        switch (PersistentData.Instance.locSetup)
        {
            case LocaleType.RU:
                locRegion.text = Localizator.GetLoc("Loc_Language_RU");
                break;
            case LocaleType.EN:
                locRegion.text = Localizator.GetLoc("Loc_Language_EN");
                break;
            case LocaleType.DE:
                locRegion.text = Localizator.GetLoc("Loc_Language_DE");
                break;
            case LocaleType.FR:
                locRegion.text = Localizator.GetLoc("Loc_Language_FR");
                break;
            case LocaleType.PT:
                locRegion.text = Localizator.GetLoc("Loc_Language_PT");
                break;
            case LocaleType.ES:
                locRegion.text = Localizator.GetLoc("Loc_Language_ES");
                break;
            case LocaleType.JA:
                locRegion.text = Localizator.GetLoc("Loc_Language_JA");
                break;
            case LocaleType.CN:
                locRegion.text = Localizator.GetLoc("Loc_Language_CN");
                break;
        }


        PersistentData.Instance.isLocChanged = true;
    }

    void RefreshMiniLocWidgets()
    {
        Transform loc1 = settingBlock.transform.Find("Panel/Loc_1");
        Transform loc2 = settingBlock.transform.Find("Panel/Loc_2");
        Transform loc3 = settingBlock.transform.Find("Panel/Loc_3");
        Transform loc4 = settingBlock.transform.Find("Panel/Loc_4");
        Transform loc5 = settingBlock.transform.Find("Panel/Loc_5");
        Transform loc6 = settingBlock.transform.Find("Panel/Loc_6");
        Transform loc7 = settingBlock.transform.Find("Panel/Loc_7");
        Transform loc8 = settingBlock.transform.Find("Panel/Loc_8");

        if (!Application.isEditor && Application.internetReachability == NetworkReachability.NotReachable)
        {
            loc1.localScale = loc2.localScale = loc3.localScale = Vector3.one * 0.8f;
            loc4.localScale = loc5.localScale = loc6.localScale = Vector3.one * 0.8f;
            loc7.localScale = loc8.localScale = Vector3.one * 0.8f;
        }
        else
        {
            loc1.localScale = loc2.localScale = loc3.localScale = Vector3.one * 1f;
            loc4.localScale = loc5.localScale = loc6.localScale = Vector3.one * 1f;
            loc7.localScale = loc8.localScale = Vector3.one * 1f;
        }
    }

    void RefreshStrings()
    {
        int ind = (int)PersistentData.Instance.locSetup;

        string locStr = Localizator.GetLoc("ID") + ": " + ind;

        locRegion.text = locStr;
    }

    public void OnDebugButtonPressed()
    {
    }

    public void OnCopyIdButtonPressed()
    {
        TextEditor te = new TextEditor();
        te.text = ""+Social.localUser.id;
        te.SelectAll();
        te.Copy();
    }

    public void OnResetSaveButtonPressed()
    {
        PersistentData.Instance.ResetSavedData();
    }

    public void OnFbConnectPressed()
    {
        FacebookManager.instance.InitiateFBLogin();
    }

    public void OnKillRemotePressed()
    {
        PersistentData.Instance.KillRemoteSave();
    }
}

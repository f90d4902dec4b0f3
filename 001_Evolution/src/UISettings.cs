using UnityEngine;
using UnityEngine.UI;
using Simple;
using MgsCommonCSharp;
using ProtocolVersionExtensions;
using Evolution.Localization;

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

    private int cheatsEnablerClicked;

    void Update()
    {
        // backbtn
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if(SimpleManager.instance.topWindow == Enums.UIWindowsType.Settings)
                Hide();
        }
    }

    void Start() {
    }
    protected override void OnEnable() {
        if (PlayerPrefs.HasKey("fortune")) { } else { PlayerPrefs.SetInt("fortune", 0); };

        string[] t = TimeSpan.ticksCounterToStr(game.instance.playTime, TimeSpan.TicksFormatPosition.FORMAT_YEAR_MINUTE).Split(',');
        timePlayedText.text = "(" + t[2] + "h, " + t[1] + "d, " + t[0] + "y)";

        soundToggle.isOn = Settings.instance.sound;
        musicToggle.isOn = Settings.instance.music;
        soundSlider.value = (float) (Settings.instance.soundValue*100) /4000f+5;
        musicSlider.value = (float) (Settings.instance.musicValue*100) /4000f+5;

        locRegion.text = Loc.Get("Loc_Language_EN");
        if (Settings.instance.locRegion >= Loc.instance.locRegionsCount)
            Settings.instance.locRegion = 0;

        switch (Settings.instance.locRegion) {
            case LocRegion.RU:
                locRegion.text = Loc.Get("Loc_Language_RU");
                break;
            case LocRegion.EN:
                locRegion.text = Loc.Get("Loc_Language_EN");
                break;
            case LocRegion.GER:
                locRegion.text = Loc.Get("Loc_Language_DE");
                break;
            case LocRegion.FR:
                locRegion.text = Loc.Get("Loc_Language_FR");
                break;
            case LocRegion.PT:
                locRegion.text = Loc.Get("Loc_Language_PT");
                break;
            case LocRegion.ES:
                locRegion.text = Loc.Get("Loc_Language_ES");
                break;
            case LocRegion.JA:
                locRegion.text = Loc.Get("Loc_Language_JA");
                break;
            case LocRegion.CN:
                locRegion.text = Loc.Get("Loc_Language_CN");
                break;
        }

        fbLoginButton.SetActive(SM.instance.player.fbLogged == 0);
        fbInfoFrame.SetActive(SM.instance.player.fbLogged != 0);

        DCIDFrame.SetActive(SimpleManager.instance.DCPlayerId != null);
        if (SimpleManager.instance.DCPlayerId != null)
        {
            GameIDText.text = SimpleManager.instance.fbPlayerId;
            DCIDText.text = SimpleManager.instance.DCPlayerId;
        }

        userIdCopyButton.SetActive(!Application.isEditor);
        userIDText.gameObject.SetActive(!Application.isEditor);
        userIDText.text = ""+ Player.ID;

        cheatsEnablerClicked = 0;

        cheatPanel.SetActive(UIMessage.instance.cheatsPassed);
    }
    
    public void OnCopyDCIDButtonPressed()
    {
        TextEditor te = new TextEditor();
        te.text = SimpleManager.instance.DCPlayerId;
        te.SelectAll();
        te.Copy();
    }

    public void OnCheatsEnablerClick()
    {
        if (UIMessage.instance.cheatsPassed)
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
        Settings.instance.sound = soundToggle.isOn;
    }
    public void OnMusicToggleClick()
    {
        Settings.instance.music = musicToggle.isOn;
    }

    public void OnMusicSliderChanged()
    {
        Settings.instance.musicValue = (int)(((musicSlider.value)/100f)*4000 +-200);
    }

    public void OnSoundSliderChanged()
    {
        Settings.instance.soundValue = (int)(((soundSlider.value)/100) * 4000 + -200);
    }

    public void SetLocRu()
    {
        Settings.instance.locRegion = LocRegion.RU;
        OnLocChanged();
    }
    public void SetLocEn()
    {
        Settings.instance.locRegion = LocRegion.EN;
        OnLocChanged();
    }
    public void SetLocDe()
    {
        Settings.instance.locRegion = LocRegion.GER;
        OnLocChanged();
    }
    public void SetLocFr()
    {
        Settings.instance.locRegion = LocRegion.FR;
        OnLocChanged();
    }
    public void SetLocPt()
    {
        Settings.instance.locRegion = LocRegion.PT;
        OnLocChanged();
    }
    public void SetLocEs()
    {
        Settings.instance.locRegion = LocRegion.ES;
        OnLocChanged();
    }
    public void SetLocJa()
    {
        Settings.instance.locRegion = LocRegion.JA;
        OnLocChanged();
    }
    public void SetLocCn()
    {
        Settings.instance.locRegion = LocRegion.CN;
        OnLocChanged();
    }
    public void SetLocKr()
    {
    }

    void OnLocChanged()
    {
        SoundsManager.instance.PlaySound(Enums.Sounds.ButtonPress);

        locRegion.text = Loc.Get("Loc_Language_EN");

        switch (Settings.instance.locRegion)
        {
            case LocRegion.RU:
                locRegion.text = Loc.Get("Loc_Language_RU");
                break;
            case LocRegion.EN:
                locRegion.text = Loc.Get("Loc_Language_EN");
                break;
            case LocRegion.GER:
                locRegion.text = Loc.Get("Loc_Language_DE");
                break;
            case LocRegion.FR:
                locRegion.text = Loc.Get("Loc_Language_FR");
                break;
            case LocRegion.PT:
                locRegion.text = Loc.Get("Loc_Language_PT");
                break;
            case LocRegion.ES:
                locRegion.text = Loc.Get("Loc_Language_ES");
                break;
            case LocRegion.JA:
                locRegion.text = Loc.Get("Loc_Language_JA");
                break;
            case LocRegion.CN:
                locRegion.text = Loc.Get("Loc_Language_CN");
                break;
        }


        Loc.instance.RefreshStrings();

        RefreshStrings();

        FindObjectOfType<UI>().tabsUi.machineLvl.Refresh();

        UIShop uif = FindObjectOfType<UIDiscountShop>();
        if(uif)
            uif.Close();

        var uibd = FindObjectOfType<UIDailyBonus>();
        if(uibd)
            uibd.Init(true);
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
        int ind = (int)Settings.instance.locRegion;

        string locStr = Loc.Get("ID") + ": " + ind; ;
        if (Loc.mode == Loc.Mode.DevHash)
        {
            locStr = Loc.Get("ID") + "-DH: " + ind; ;
        }
        if (Loc.mode == Loc.Mode.DevEN)
        {
            locStr = Loc.Get("ID") + "-DEN: " + ind; ;
        }

        locRegion.text = locStr;
    }

    public void OnDebugButtonPressed()
    {
    }

    public void OnCopyIdButtonPressed()
    {
        TextEditor te = new TextEditor();
        te.text = ""+Player.ID;
        te.SelectAll();
        te.Copy();
    }

    public void OnResetSaveButtonPressed()
    {
        SM.instance.OnSave();
    }

    public void OnFbConnectPressed()
    {
    }

    public void OnKillRemotePressed()
    {
        game.instance.RemoteStateSet(0);
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SignInWithApple;
using games.my.mrgs;
using System;
using Facebook.Unity;

public class GameLoader : MonoBehaviour {

    public Image progressImage;
    public Text progressText;
    public Text versionText;
    public Text fbIdText;

    private string stringLoading;
    public GameObject uiSplash,
        logo_RU,
        logo_EN,
        uiProgress,
        uiPlayButtons,
        buttonConnectFB,
        buttonConnectGPG,
        buttonConnectApple,
        textFBWarning;

    private AsyncOperation asyncLoader;

    private int startWait;

    private bool isLoadedScene;

    private int hasInternet;

    private bool doItOnceGPGInit;

    private IEnumerator checkInternet(Action<int> inDelegate)
    {
        UnityWebRequest www = UnityWebRequest.Get("https://google.ru");
        www.timeout = 30;
        yield return www.SendWebRequest();
        if (www.isHttpError || www.isNetworkError)
        {
            inDelegate(0);
        } else
        {
            inDelegate(1);
        }
        www.Dispose();
    }

    // Use this for initialization
    void Start () {

        BaseManager.startUserDataRequest();

        ConnectivityManager.ConnectivityManager.instance.Initialize();

        StartCoroutine(checkInternet(bo => hasInternet = bo));

        stringLoading = "Loading...";
        progressText.text = stringLoading + "0%";
        progressImage.fillAmount = 0;
        uiSplash.SetActive(true);
        uiProgress.SetActive(false);
        uiPlayButtons.SetActive(false);
        textFBWarning.SetActive(false);

        switch (Application.systemLanguage) //changing logo text lang
        {
            case SystemLanguage.Russian:
                {
                    logo_RU.SetActive(true);
                    logo_EN.SetActive(false);
                    break;
                }
            case SystemLanguage.Ukrainian:
                {
                    logo_RU.SetActive(true);
                    logo_EN.SetActive(false);
                    break;
                }
            case SystemLanguage.Belarusian:
                {
                    logo_RU.SetActive(true);
                    logo_EN.SetActive(false);
                    break;
                }
            default:
                {
                    logo_RU.SetActive(false);
                    logo_EN.SetActive(true);
                    break;
                }
        }
        startWait = 0;


        StartCoroutine(LoadGame());
    }
	
	// Update is called once per frame
	void Update () {
        startWait = Time.frameCount;
        float progress = Mathf.Clamp01(asyncLoader.progress / 0.9f);
        progressText.text = stringLoading + Mathf.Round((progress * 100f)).ToString() + "%";
        progressImage.fillAmount = progress;
    }

    IEnumerator LoadGame()
    {
        asyncLoader = SceneManager.LoadSceneAsync(1);
        asyncLoader.allowSceneActivation = false;
        versionText.text = Application.version;
        yield return new WaitUntil(() => asyncLoader.progress >= 0.9f);
        isLoadedScene = true;
        ShowButtonPlay();
    }

    private void ShowButtonPlay()
    {
        uiSplash.SetActive(false);
        uiProgress.SetActive(false);
        uiPlayButtons.SetActive(true);

        bool tryConnect = PlayerPrefs.GetInt("MRGSFirstConnect", 0) != 1;

        buttonConnectApple.SetActive(tryConnect);
        buttonConnectGPG.SetActive(tryConnect);
        buttonConnectFB.SetActive(tryConnect);





        foreach(MRGSSocial temp in MRGSServices.instance.socialServices)
        {
            if(temp.GetType() == typeof(MRGSFacebookSocial) && MRGSServices.instance.isConnected(temp))
                fbIdText.text = ((MRGSFacebookSocial)temp).id;
            if (temp.GetType() == typeof(MRGSAppleSocial) && MRGSServices.instance.isConnected(temp))
                fbIdText.text = ((MRGSAppleSocial)temp).id;

                Debug.Log("Login profile :" + temp.GetType());
        }
    }

    private void dataLoaded()
    {
        BaseManager.RequestUserData(b => OnPlayPressed());
    }

    public void OnPlayPressed()
    {
        asyncLoader.allowSceneActivation = true;
        SceneManager.UnloadSceneAsync(0);
    }

    public void OnFbConnectPressed()
    {
        if(MRGSServices.instance.isConnected(MRGSSocialNetwork.facebook))
        {
            textFBWarning.SetActive(true);
            return;
        }

        uiPlayButtons.SetActive(false);
        uiProgress.SetActive(true);

        bool isFbAvailable = Social.localUser.authenticated;
        // Authenticate answers at once when the user is already signed in.
        {
            Social.localUser.Authenticate(success =>
            {
                if (isFbAvailable || success)
                {
                    ValSettings.state.InitFirebasePackage();
                    FB.Init(() =>
                    {
                        FB.Mobile.RefreshCurrentAccessToken(result =>
                        {
                            if (Facebook.Unity.AccessToken.CurrentAccessToken == null)
                            {
                                ShowButtonPlay();
                                return;
                            }
                            Action loadMRGS = () =>
                            {
                                MRGSServices.instance.getProfile(MRGSSocialNetwork.facebook).login(dataLoaded, error =>
                                {
                                    LogManager.test("*** login Error Common mrgs id " + error);
                                    ShowButtonPlay();
                                }, true, FB.ClientToken, FB.AppId, Facebook.Unity.AccessToken.CurrentAccessToken.UserId, Facebook.Unity.AccessToken.CurrentAccessToken.TokenString);
                            };
                            if (PlayerPrefs.GetInt("FBFirstConnect", 0) != 1)
                            {
                                loadMRGS.Invoke();
                                PlayerPrefs.SetInt("FBFirstConnect", 1);
                            }
                            else
                            {
                                loadMRGS.Invoke();
                            }
                        });
                    });                    
                }
                else
                {
                    ShowButtonPlay();
                }
            });
        }
    }

    public void OnAppleConnectPressed()
    {
        if(MRGSServices.instance.isConnected(MRGSSocialNetwork.apple))
        {
            textFBWarning.SetActive(true);
            return;
        }
        uiPlayButtons.SetActive(false);
        uiProgress.SetActive(true);

        if (SignInWithApple.CheckIfSignInWithAppleIsSupported())
        {
            SignInWithAppleManager.instance.CheckCredentialStatusForUserId(PlayerPrefs.GetString("SignInWithAppleId"),OnCredentialState);
        } else
        {
            ShowButtonPlay();
            return;
        }
    }

    public void OnGPGConnectPressed()
    {
        if (MRGSServices.instance.isConnected(MRGSSocialNetwork.google))
        {
            textFBWarning.SetActive(true);
            return;
        }
        uiPlayButtons.SetActive(false);
        uiProgress.SetActive(true);

        if(PlayerPrefs.GetInt("GPGFirstConnect", 0) != 1)
        {
            PlayerPrefs.SetInt("GPGFirstConnect", 1);
        }

        if(!doItOnceGPGInit)
        {
            BravarelGPGAuth.instance.Login(b => MRGSServices.instance.getProfile(MRGSSocialNetwork.google).login(() => { LogManager.test("*** login GPG "); dataLoaded(); }, error => { LogManager.test("*** login Error GPG id " + error); ShowButtonPlay(); }, true, BravarelGPGAuth.auth_id_token, BravarelGPGAuth.auth_player_id, BravarelGPGAuth.auth_access_token), Error => ShowButtonPlay());
            doItOnceGPGInit = true;
        }
        else
        {
            MRGSServices.instance.getProfile(MRGSSocialNetwork.google).login(() => { LogManager.test("*** login GPG "); dataLoaded(); }, error => { LogManager.test("*** login Error GPG id " + error); ShowButtonPlay(); }, true, BravarelGPGAuth.auth_id_token, BravarelGPGAuth.auth_player_id, BravarelGPGAuth.auth_access_token);
        }
    }    

    void OnCredentialState(SignInWithApple.CallbackArgs args)
    {
        switch (args.credentialState)
        {
            case UserCredentialState.Authorized:
                var id = PlayerPrefs.GetString("SignInWithAppleId");
                Evolution.Models.PersistentData.Instance.AppleId = id;
                MRGSServices.instance.getProfile(MRGSSocialNetwork.apple).login(() => {LogManager.test("*** login Apple "); dataLoaded(); }, error => { LogManager.test("*** login Error id Apple " + error); ShowButtonPlay(); }, true, "", "", id);
                break;
            case UserCredentialState.Revoked:
            case UserCredentialState.NotFound:
                SignInWithAppleManager.instance.Login(OnLogin, OnCreditals, OnError);
                break;
            default:
                ShowButtonPlay();
                break;
        }
    }

    public void OnLogin(SignInWithApple.CallbackArgs args)
    {
        PlayerPrefs.SetString("SignInWithAppleId", args.userInfo.userId);
        var id = PlayerPrefs.GetString("SignInWithAppleId");
        Evolution.Models.PersistentData.Instance.AppleId = id;
        MRGSServices.instance.getProfile(MRGSSocialNetwork.apple).login(() => { LogManager.test("*** login Apple "); dataLoaded(); }, error => { LogManager.test("*** login Error id Apple " + error); ShowButtonPlay(); }, true, "", "", id);
    }

    public void OnCreditals(SignInWithApple.CallbackArgs args)
    {
        //if got credentials, then overwrite the stored user
        PlayerPrefs.SetString("SignInWithAppleId", args.credential.user);
        var id = PlayerPrefs.GetString("SignInWithAppleId");
        Evolution.Models.PersistentData.Instance.AppleId = id;
        MRGSServices.instance.getProfile(MRGSSocialNetwork.apple).login(() => { LogManager.test("*** login Apple "); dataLoaded(); }, error => { LogManager.test("*** login Error id Apple " + error); ShowButtonPlay(); }, true, "", "", id);
    }

    public void OnError(SignInWithApple.CallbackArgs args)
    {
        ShowButtonPlay();
#if UNITY_EDITOR
        print("FacebookAvatar: Error using Sign In With Apple. " + args.error);
#endif
    }

}

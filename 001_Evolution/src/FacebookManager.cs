using System;
using UnityEngine;
using Facebook.Unity;

/// <summary>
/// Holds social SDK state for the game; login fields stay default until set elsewhere.
/// </summary>
public class FacebookManager : MonoBehaviour
{
    [NonSerialized]
    public bool isInitialized;
    [NonSerialized]
    public bool isLoggedIn;
    [NonSerialized]
    public string userId;
    [NonSerialized]
    public string userName;
    [NonSerialized]
    public static FacebookManager instance;

    void Awake()
    {
    }


    private void InitCallback()
    {
    }
    
    void OnHideUnity(bool isGameShown)
    {
    }

    public void InitiateFBLogin()
    {
    }

    private void AuthCallback(ILoginResult result)
    {
    }

    private void OnLoggedIn()
    {
    }

    void NameCallBack(IResult result)
    {
    }

    /// <summary>
    /// Reports an ad view as an earned virtual currency event, without amount or parameters.
    /// </summary>
    public void LogAdWatchedEvent()
    {
        FB.LogAppEvent(
            AppEventName.EarnedVirtualCurrency);
    }

    public void LogPurchaseSuccessful(string bundle_id, float itemPrice, string currency)
    {
    }
}

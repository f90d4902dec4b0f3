/*
 * Starts the Facebook SDK when the object wakes, then runs a login chain in which each step starts
 * the next from the previous step's callback. A read-permission login stores the token's user id,
 * and the follow-up Graph query stores the first name. Only after the name arrives is the save's
 * FBInfo written.
 */
using System;
using Evolution.Models;
using UnityEngine;
using Facebook.Unity;

/// <summary>
/// Holds social SDK state for the game: the SDK starts with it; a login fills the user's id and first
/// name, kept in the save's FBInfo.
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
        // The static is assigned before the SDK starts, so other scripts can reach this object
        // from then on.
        instance = this;
        FB.Init(InitCallback);
    }


    private void InitCallback()
    {
        isInitialized = FB.IsInitialized;
    }
    
    void OnHideUnity(bool isGameShown)
    {
    }

    public void InitiateFBLogin()
    {
        AnalyticsManager.Log.FBLoginTry();
        FB.LogInWithReadPermissions(new[] { "public_profile" }, AuthCallback);
    }

    private void AuthCallback(ILoginResult result)
    {
        // A login that returns an error or no token leaves all state unchanged.
        if (result.Error == null && result.AccessToken != null)
        {
            isLoggedIn = true;
            userId = result.AccessToken.UserId;
            OnLoggedIn();
        }
    }

    private void OnLoggedIn()
    {
        AnalyticsManager.Log.FBLoginSuccess();
        FB.API("/me?fields=first_name", HttpMethod.GET, NameCallBack);
    }

    void NameCallBack(IResult result)
    {
        // On a failed name query, isLoggedIn stays true but no FBInfo is written.
        if (result.Error != null)
            return;
        userName = (string)result.ResultDictionary["first_name"];
        // userId was set earlier, in AuthCallback.
        PersistentData.Instance.FBInfo = new FBInfoStruct { isLoggedIn = true, userId = userId, firstName = userName };
    }

    public void LogAdWatchedEvent()
    {
        FB.LogAppEvent(
            AppEventName.EarnedVirtualCurrency);
    }

    public void LogPurchaseSuccessful(string bundle_id, float itemPrice, string currency)
    {
    }
}

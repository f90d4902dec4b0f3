using AppsFlyerSDK;
using System.Collections.Generic;
using UnityEngine;

public class AppsFlyerAnalytics : MonoBehaviour, IAppsFlyerConversionData
{
    public void Init ()
    {
#if !UNITY_EDITOR
        AppsFlyer.setCurrencyCode("USD");
        AppsFlyer.setIsDebug(false);
        AppsFlyer.initSDK(participateAF.applicationIdFLAppsflyer, null, this);
        AppsFlyer.startSDK();
#endif
    }

    public void TestAppsflyer(){}

    public void SendAdWatchedEvent(string adPlatform, string adType)
    {
        var eventValues = new Dictionary<string, string>();
        eventValues[AFInAppEvents.CUSTOM_2] = adPlatform;
        eventValues[AFInAppEvents.CUSTOM_3] = adType;
        AppsFlyer.sendEvent("af_ad_watched", eventValues);
    }

    public void onConversionDataSuccess(string conversionData)
    {
        AppsFlyer.AFLog("didReceiveConversionData", conversionData);
        Dictionary<string, object> conversionDataDictionary = AppsFlyer.CallbackStringToDictionary(conversionData);
    }

    public void onConversionDataFail(string error)
    {
        AppsFlyer.AFLog("didReceiveConversionDataWithError", error);
    }

    public void onAppOpenAttribution(string attributionData)
    {
        AppsFlyer.AFLog("onAppOpenAttribution", attributionData);
        Dictionary<string, object> attributionDataDictionary = AppsFlyer.CallbackStringToDictionary(attributionData);
    }

    public void onAppOpenAttributionFailure(string error)
    {
        AppsFlyer.AFLog("onAppOpenAttributionFailure", error);
    }
}

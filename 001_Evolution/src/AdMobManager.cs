using Evolution.Observer;
using Evolution.Services;
using System.Collections.Generic;
using UnityEngine;
using Evolution.Enums;
using Evolution.CommandPattern;

public class AdMobManager : MonoBehaviour, ISubcriber
{
    /// <summary>
    /// Both maps are empty and nothing in this class fills them.
    /// </summary>
    private Dictionary<AdMobType, string> admobGroupes = new Dictionary<AdMobType, string>();
    private Dictionary<AdMobType, string> adMobUnits = new Dictionary<AdMobType, string>();

    /// <summary>
    /// adCurrentIndex is only ever reset or incremented, and nothing here reads it.
    /// </summary>
    private int adCurrentIndex = 0;

    public void resetIndex()
    {
        this.adCurrentIndex = 0;
    }

    public void incIndex()
    {
        this.adCurrentIndex++;
    }

    public AdMobType getCurrentAdMobType()
    {
        // Always returns Banner, whatever the index is.
        return AdMobType.Banner;
    }

    private void OnDestroy()
    {
    }

    void Start ()
    {
    }

    public void RequestRewardAd(AdMobType inAdMobType)
    {
    }

    public void ShowAd(AdMobType inAdMobType)
    {
    }

    public void CreateAllAndLoadReward(AdMobType[] inAdMobTypes)
    {
    }

    public void AfterLoadedLoadReward()
    {
    }

    public void CreateAndLoadRewardedAd(AdMobType inAdMobType)
    {
    }

    /// <summary>
    /// Each handled mail type breaks without doing anything, so this subscriber currently has no
    /// effect.
    /// </summary>
    public void sendMail(Mail inMail)
    {
        switch (inMail.type)
        {
            case MailType.FACEBOOK_LOGIN_SUCCESS:
                break;

            case MailType.FACEBOOK_LOGIN_FAIL:
                break;

            case MailType.TENJIN_OFFERWALL_CLOSE:
                break;

            case MailType.TENJIN_OFFERWALL_OPEN:
                break;
        }
    }
}

/*
 * Each request becomes an offer tag string, which is logged and then mailed as OFFERS_REFRESH.
 */
using Evolution.Managers;
using Evolution.Observer;
using UnityEngine;

/// <summary>
/// Окна предложений.
/// </summary>
public static class OfferWindow
{
    public static void ShowNextOffer()
    {
        show("next");
    }

    public static void ShowSpecialDealOffer()
    {
        show("special_deal");
    }

    public static void ShowShuttleOffer(bool inIsIntermediate)
    {
        // An intermediate request gives "shuttle_intermediate"; otherwise the tag is "shuttle".
        show(inIsIntermediate ? "shuttle_intermediate" : "shuttle");
    }

    public static void ShowNextOffer2(OfferDays inDay, OfferDaysPortal inPortalDay)
    {
        // Enum values print as their member names, so DayOne and Day0 give "next_DayOne_Day0".
        show("next_" + inDay + "_" + inPortalDay);
    }

    /// <summary>
    /// Окна предложений открывают баннеры предложений (UILimitedOffer) по почте OFFERS_REFRESH.
    /// </summary>
    private static void show(string inOffer)
    {
        Debug.Log("Offer window: " + inOffer);
        GM.sendMail(MailEnum.OFFERS_REFRESH, inOffer);
    }
}

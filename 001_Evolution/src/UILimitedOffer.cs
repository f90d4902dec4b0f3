using System;
using Evolution.Bean;
using Evolution.DBs;
using Evolution.Managers;
using Evolution.Models;
using Evolution.Observer;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Limited-offer banner over the save's offerData: the starter pack's, or the weekly offer's.
/// Its time starts the first time it shows and is counted down while it shows; it hides once the
/// time is out or the pack is bought.
/// </summary>
public class UILimitedOffer : BeanMonoBehaviour
{
    /// <summary>
    /// The weekly offer's banner; otherwise the starter pack's.
    /// </summary>
    public bool isWeekly;

    /// <summary>
    /// The offer's window.
    /// </summary>
    public GameObject offerWindow;

    public Text timerText;

    private ref float timeLeft => ref isWeekly ? ref PersistentData.Instance.offerData.weeklyOfferTimeLeft : ref PersistentData.Instance.offerData.starterOfferTimeLeft;

    void Start()
    {
        CheckOffer();
    }

    /// <summary>
    /// Also opened by the offers' mail (OfferWindow).
    /// </summary>
    [Mail(MailEnum.OFFERS_REFRESH)]
    public void OnPressed()
    {
        offerWindow.SetActive(true);
    }

    public void CheckOffer()
    {
        ref OffersStruct offers = ref PersistentData.Instance.offerData;
        ref bool showed = ref isWeekly ? ref offers.weeklyOfferShowed : ref offers.starterOfferShowed;
        if (!showed)
        {
            showed = true;
            var durations = DBGameConfig.Instance.gameConfigItem.settings.offers;
            timeLeft = isWeekly ? durations.WEEKLY_OFFER_DURATION : durations.STARTER_OFFER_DURATION;
        }
        gameObject.SetActive(timeLeft > 0f && !(isWeekly ? offers.weeklyOfferClaimed : offers.starterOfferClaimed));
    }

    /// <summary>
    /// Frame times not yet taken off: against a week's seconds the save's float drops a single
    /// frame's time, so the time left goes down a second at a time.
    /// </summary>
    private float elapsed;

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed >= 1f)
        {
            timeLeft = Mathf.Max(0f, timeLeft - elapsed);
            elapsed = 0f;
        }
        timerText.text = TimeSpan.FromSeconds(Math.Ceiling(timeLeft)).ToString(@"d\d\ hh\:mm\:ss");
        CheckOffer();
    }
}

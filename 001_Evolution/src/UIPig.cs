using UnityEngine;
using UnityEngine.UI;
using Simple;
using Evolution.Localization;

/// <summary>
/// Offline-earnings window: shows the coins collected while away and offers an ad-watched
/// multiplier.
/// </summary>
public class UIPig : UIBaseWindow 
{
    public int gemPrice;

    public Text infoText, 
        coinsEarnedText,
        gemPriceText,
        x2Text,
        x3Text;

    private float coinsEarned;

    public void Init(float moneyEarned, float timePassed)
    {
        RefreshPig(moneyEarned, timePassed);
    }

    public void RefreshPig(float moneyEarned, float timePassed)
    {
        coinsEarned = moneyEarned;
        gemPriceText.text = gemPrice.ToString();
        coinsEarnedText.text = Loc.Get("CoinsCollected") + "\n" + Simple.Utils.FormatMoney(moneyEarned) + "\n" + Loc.Get("Coins");
        x2Text.text = "2x " + Simple.Utils.FormatMoney(moneyEarned);
        x3Text.text = "3x " + Simple.Utils.FormatMoney(moneyEarned);
    }

    public void OnX2Pressed()
    {
        SoundsManager.instance.PlaySound(Enums.Sounds.ButtonPress);

        // The ad request only goes out while the ad manager's callback id is 5; any other id means
        // another ad flow is in progress, so the player is told to wait.
        if (MyAds.instance.calbackId == 5)
        {
            if (MyAds.instance.hasADS)
            {
                // The value queued before Show is read by the ad manager's reward callback.
                MyAds.instance.callbackValue.Add(5.001f);
                MyAds.instance.Show();
            }
            else
            {
                UIMessage.instance.Show("No ads available, try again in a few seconds.");
            }
        }
        else
        {
            UIMessage.instance.Show("Another task in a process, wait a moment and try again");
        }
    }

    public void OnX2GemsPressed()
    {
    }

    public override void Hide()
    {
        base.Hide();
    }

}

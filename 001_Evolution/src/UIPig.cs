/*
 * Shows the coins gathered while away and offers two ways to multiply them. Init or RefreshPig
 * must run first, because RefreshPig stores the amount in coinsEarned and both buttons later read
 * that stored value. The video button adds the amount once when the ad reports Done. The gem
 * button gives ApplyGemsChange a callback that adds twice the amount, with gemPrice as the price.
 */
using UnityEngine;
using UnityEngine.UI;
using Evolution;
using Evolution.Managers.StatsManager;

public class UIPig : UIBaseWindow 
{
    public int gemPrice;

    public Text infoText, 
        coinsEarnedText,
        gemPriceText,
        x2Text,
        x3Text;

    /// <summary>
    /// Stays 0 until RefreshPig runs, so a button pressed before that adds nothing.
    /// </summary>
    private float coinsEarned;

    public void Init(float moneyEarned, float timePassed)
    {
        RefreshPig(moneyEarned, timePassed);
    }

    public void RefreshPig(float moneyEarned, float timePassed)
    {
        coinsEarned = moneyEarned;
        gemPriceText.text = gemPrice.ToString();
        coinsEarnedText.text = Localizator.GetLoc("CoinsCollected") + "\n" + NumberAbbreviator.Abbreviate(moneyEarned) + "\n" + Localizator.GetLoc("Coins");
        // Both labels show the factor and the amount before multiplying; the product is not
        // computed here.
        x2Text.text = "2x " + NumberAbbreviator.Abbreviate(moneyEarned);
        x3Text.text = "3x " + NumberAbbreviator.Abbreviate(moneyEarned);
    }

    public void OnX2Pressed()
    {
        AudioController.PlaySfx(AudioController.SFX.ButtonPress.ToString());

        // The offline coins are already in the wallet: a watched video adds them once more (x2).
        AdManager.instance.ShowRewardedVideo(AdExtra.PIGGY_X2, state =>
        {
            if (state == AdState.Done)
            {
                GameController.instance.AddCoinsNoMults(coinsEarned);
                Hide();
            }
            else
            {
                UIMessage.instance.Show("No ads available, try again in a few seconds.");
            }
        });
    }

    /// <summary>
    /// For gems the offline coins are added twice more (x3).
    /// </summary>
    public void OnX2GemsPressed()
    {
        VaultScript.ApplyGemsChange(delegate
        {
            GameController.instance.AddCoinsNoMults(2 * coinsEarned);
            Hide();
        }, gemPrice, 0);
    }

    public override void Hide()
    {
        base.Hide();
    }

}

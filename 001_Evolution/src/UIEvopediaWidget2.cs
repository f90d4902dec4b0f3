/*
 * Draws one encyclopedia cube for evoLevel and handles clicks on it. RefreshWidget looks up the
 * evo on the current evo's branch and sub-branch and clears the epic state. When the player's
 * evoPedia contains the level, it shows the sprite with a witness counter; otherwise it hides the
 * sprite behind the lock. A level witnessed twice or more becomes epic, which copies the sprite
 * into the epic image and turns on its effect. Clicking an epic cube disables its button and swaps
 * its background, and DelayAnimation disables the button after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Evolution.Settings;
using Evolution.Extensions;
using Evolution.Bean;
using TapticPlugin;

public class UIEvopediaWidget2 : MonoBehaviour
{
    // Data
    public int evoLevel; // 0 for empty widget
    private bool isUnlocked;
    private BranchType currentBranch;

    // Evo widget states
    private bool isEpic = false;

    // Widgets
    public Image evoImage;
    public Image evoImageLock;
    public GameObject counter;
    public Text counterText;

    // Animation
    public Image epicImage;
    public GameObject epicFx;
    public GameObject animObj;
    public Animator anim;

    // Start is called before the first frame update
    private void Start()
    {
    }

    private void OnEnable()
    {
    }

    // 1. Refresh widget upon entering EvoPedia window
    // 2. Refresh widget after clicking on it
    // 3. Refresh widget when progress in game
    public void RefreshWidget(BranchType branch)
    {
        EvoDataManager evoManager = GameManager.Instance().GetEvoDataManager();

        EvoStruct current = evoManager.CurrentEvo;
        int maxBranch = evoManager.GetMaxBranch(current);
        int maxSubBranch = evoManager.GetMaxSubBranch(current, maxBranch);

        // The branch comes from the current evo rather than this widget's level, so every cube is
        // looked up on that same branch.
        EvoStruct evo = evoManager.GetEvo((uint) maxBranch, (uint) maxSubBranch, (uint) evoLevel);

        // Epic state and the counter are reset on each refresh, so a reused widget does not keep
        // an earlier result.
        this.epicImage.enabled = false;
        this.epicFx.SetActive(false);
        this.isEpic = false;

        this.currentBranch = branch;
        this.counter.SetActive(false);

        if (UserDatamanager.UserData.evoPedia != null)
        {
            if (UserDatamanager.UserData.evoPedia.Contains(evoLevel))
            {
                this.evoImage.overrideSprite = SpriteLoader.Instance().GetSprite("Bank/" + evo.evoLevel);
                this.evoImage.enabled = true;
                this.evoImageLock.enabled = false;
                this.counter.SetActive(true);

                this.counterText.text = "x" + evoManager.evoWitnessRegistry[evo.evoId].ToString();

                // A count of 1 shows x1 and stays plain; a count of 2 shows x2 and becomes epic.
                if (evoManager.evoWitnessRegistry[evo.evoId] >= 2)
                {
                    this.isEpic = true;

                    this.epicImage.enabled = true;
                    this.epicImage.overrideSprite = this.evoImage.overrideSprite;
                    this.epicFx.SetActive(true);
                }
            }
            else
            {
                // The locked path still loads the sprite but leaves the image disabled.
                this.evoImage.overrideSprite = SpriteLoader.Instance().GetSprite("Bank/" + evo.evoLevel);
                this.evoImage.enabled = false;
                this.evoImageLock.enabled = true;
            }
        }
        else
        {
            this.evoImage.overrideSprite = SpriteLoader.Instance().GetSprite("Bank/" + evo.evoLevel);
            this.evoImage.enabled = false;
            this.evoImageLock.enabled = true;
        }
    }

    public void DelayAnimation(float seconds)
    {
        StartCoroutine(ContinuePlayback(seconds));
    }

    private IEnumerator ContinuePlayback(float time)
    {
        yield return new WaitForSeconds(time);

        GetComponent<Button>().enabled = false;
    }

    public void OnWidgetClick()
    {
        // isEpic comes from the last RefreshWidget call, so clicking a cube that is not epic does
        // nothing.
        if (this.isEpic)
        {
            GetComponent<Button>().enabled = false;

            GetComponent<Image>().overrideSprite = SpriteLoader.Instance().GetSprite("Backgrounds/Upgrade Box/EpediaCubeEpic");
        }
    }
}

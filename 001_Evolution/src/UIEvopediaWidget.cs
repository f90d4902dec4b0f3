/*
 * Shows one encyclopedia slot for evoLevel. It looks up the evo at that level on its maximum
 * branch and sub-branch, then shows the evo's name and sprite when the player's evoPedia holds the
 * level. Otherwise it shows a numbered placeholder with a question-mark sprite and the lock.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIEvopediaWidget : MonoBehaviour
{
    // Data
    public int evoLevel;
    public BranchType branch = BranchType.MAIN;

    // Widgets
    public Text evoName;
    public Image evoImage;
    public Image evoImageLock;

    // Start is called before the first frame update
    private void Start()
    {
    }

    // Refresh
    public void RefreshWidget()
    {
        var evoManager = GameManager.Instance().GetEvoDataManager();
        // The maximum branch is computed twice: once as GetEvo's first argument and once to find
        // the maximum sub-branch.
        var Evo = evoManager.GetEvo(evoManager.GetMaxBranch(evoLevel), evoManager.GetMaxSubBranch(evoLevel, evoManager.GetMaxBranch(evoLevel)), (uint) evoLevel);

        // A null evoPedia is treated the same as a level the player has not reached.
        if (UserDatamanager.UserData.evoPedia != null)
        {
            if (UserDatamanager.UserData.evoPedia.ContainsKey(evoLevel))
            {
                // Only this branch reads Evo, so the name registry must contain its evoId.
                this.evoName.text = evoManager.EvoNameRegistry[Evo.evoId];
                this.evoImage.overrideSprite = SpriteLoader.Instance().GetSprite("Bank/" + Evo.evoLevel);
                this.evoImage.color = Color.white;
                this.evoImageLock.enabled = false;
            }
            else
            {
                this.evoName.text = "SEQUENCE: " + evoLevel.ToString();
                this.evoImage.overrideSprite = SpriteLoader.Instance().GetSprite("Bank/QUESTION MARK");
                this.evoImage.color = Color.black;
                this.evoImageLock.enabled = true;
            }
        }
        else
        {
            this.evoName.text = "SEQUENCE: " + evoLevel.ToString();
            this.evoImage.overrideSprite = SpriteLoader.Instance().GetSprite("Bank/QUESTION MARK");
            this.evoImage.color = Color.black;
            this.evoImageLock.enabled = true;
        }
    }
}

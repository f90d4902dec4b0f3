/*
 * Displays a gem total as a whole number, shown red when under 15 and in the normal color
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDnaBankPanelWidget : MonoBehaviour
{
    public Text gemsQuantityText;
    public Color normalColor;

    // Animations
    Animator anim;

    // Start is called before the first frame update
    private void Start()
    {

    }

    public void RefreshGems(float gems)
    {
        // The cast to long truncates, so 14.9 prints as 14 and, being below 15, is shown red.
        gemsQuantityText.text = ((long) gems).ToString();
        if (gems < 15)
        {
            gemsQuantityText.color = Color.red;
        }
        else
        {
            gemsQuantityText.color = normalColor;
        }
    }
}

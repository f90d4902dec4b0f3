/*
 * Holds scene references for a booster pack view; it has no behaviour itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBoosterPackWidget : MonoBehaviour
{
    public Image imgCommon;
    public GameObject imgEpic;
    public GameObject counter;
    public Text textCounter;
    public Animator animator;
    public GameObject openFx;
}

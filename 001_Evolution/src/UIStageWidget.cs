/*
 * Holds labels, buttons, a progress image and a waiting frame for a stage entry; no logic.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIStageWidget : MonoBehaviour
{
    public Text stageNumText;
    public GameObject buttonBuy;
    public Text buttonBuyText;
    public GameObject buttonFinish;
    public Text buttonFinishText;
    public Image buttonFinishProgress;
    public GameObject frameStageWaiting;
}

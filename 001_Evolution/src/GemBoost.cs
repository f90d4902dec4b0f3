using UnityEngine;
using UnityEngine.SceneManagement;
using games.my.mrgs.gameplay;
/// <summary>
/// Boost pickup; tapping grants a limited boost, plays the click animation, then reports the
/// BonusTaken analytics event.
/// </summary>
public class GemBoost : BoostEntity {

    /// <summary>
    /// The kind of button the bonus is, as the analytics event reports it.
    /// </summary>
    public string button;

    private void OnMouseDown() {

        ValSettings.state.addLimitedBoost();
        this.GetComponent<Animator>().SetTrigger("click");

        MGP.instance.Event("BonusTaken", new MGPParameters
        {
            { "id", name },
            { "location", SceneManager.GetActiveScene().name },
            { "value", 1f },
            { "subtype", button}
        });
        OnUseBonus();


    }


}

using UnityEngine;
using games.my.mrgs.gameplay;
/// <summary>
/// Boost pickup; tapping grants a limited boost, plays the click animation, then reports the
/// BonusTaken analytics event.
/// </summary>
public class GemBoost : BoostEntity {

    private void OnMouseDown() {

        ValSettings.state.addLimitedBoost();
        this.GetComponent<Animator>().SetTrigger("click");

        MGP.instance.Event("BonusTaken", new MGPParameters
        {
            { "id", name },
            { "location", gameScene.getFizzyGameScene().ToString() },
            { "value", 1f },
            { "subtype", button}
        });


    }


}

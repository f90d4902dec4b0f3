/*
 * Sets the avatar's zombie flag and tint once at start: the halloween creature event gives a
 * zombie with half-grey colour, any other event gives normal white.
 */
using UnityEngine;
using FacebookAvatar;
using UnityEngine.UI;

public class HalloweenSwitcher : MonoBehaviour {

    private void Start() {
        if(MRGS.MRGSCore.instance.eventController.getCreaturesEvent().Equals(MRGS.creaturesSkinString.halloween)) {
            GetComponent<FB_Avatar>().IsZombie = true;
            GetComponent<Image>().color = new Color(.5f, .5f, .5f);
        } else {
            GetComponent<FB_Avatar>().IsZombie = false;
            GetComponent<Image>().color = new Color(1f, 1f, 1f);
        }
    }
}

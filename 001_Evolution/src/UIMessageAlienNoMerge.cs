/*
 * A message window that Init fills with two alien sprites; its go-to button opens the laboratory
 * through LabController and then hides the window.
 */
using Evolution.Enums;
using UnityEngine;
using UnityEngine.UI;

public class UIMessageAlienNoMerge : UIBaseWindow {

    public Image alienImage;
    public Image alienImage2;
    private BiomeEnum _biome;

    public void Init(Sprite alien1, Sprite alien2, BiomeEnum biome) {
        alienImage.sprite = alien1;
        alienImage2.sprite = alien2;
        _biome = biome;
    }

    public void OnGotoPressed() {
        LabController.instance.OnLabPressed();
        Hide();
    }
}

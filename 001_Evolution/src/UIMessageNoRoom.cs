/*
 * A message window with a text field; enabling it only runs UIBaseWindow's OnEnable.
 */
using Evolution.Enums;
using Evolution.Managers;
using UnityEngine;
using UnityEngine.UI;

public class UIMessageNoRoom : UIBaseWindow {

    public Text messageText;

    protected override void OnEnable() {
        base.OnEnable();
    }
}

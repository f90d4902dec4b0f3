/*
 * Shows one slot of the lab's egg storage and lets the player put an egg of its biome into an
 * incubator. SetEgg or SetEmpty sets the slot's egg and redraws it, and enabling the widget
 * redraws it too. The put button asks the injected incubator manager to place an egg, then redraws
 * the lab window if it is open.
 */
using System;
using System.Linq;
using Evolution.Bean;
using Evolution.Enums;
using Evolution.Managers;
using Evolution.Models;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

/// <summary>
/// Shows one place of the lab's egg storage: its egg's biome, or empty.
/// </summary>
public class LabStorageEggWidget : BeanMonoBehaviour {

	[DagonInjection] private IncubatorManager _incubatorManager;

	public BiomeEnum biomeType;

	public Image eggImage;

	public Button putEggButton;

	public Text eggCountText;

	public Image biomeIcon;
    public Text infoText;

	public Sprite[] biomeIcons;

	/// <summary>
	/// The stored egg shown here, or null.
	/// </summary>
	private EggStorageItem egg;

	protected override void OnEnable() {
		base.OnEnable();
		RefreshWidget();
	}

	/// <summary>
	/// inEgg must not be null, because its model's biome is read before the redraw.
	/// </summary>
	public void SetEgg(EggStorageItem inEgg) {
		egg = inEgg;
		biomeType = inEgg.model.typeEgg;
		RefreshWidget();
	}

	public void SetEmpty() {
		egg = null;
		RefreshWidget();
	}

    public void RefreshWidget()
    {
        // With no egg, the button and image are hidden and the text is cleared, and the method
        // returns before the sprites are touched.
        putEggButton.gameObject.SetActive(egg != null);
        eggImage.gameObject.SetActive(egg != null);
        infoText.text = egg != null ? biomeType.ToString() : "";
        if (egg == null)
            return;
        eggImage.sprite = GameController.instance.sprites[egg.model.SpriteName];
        eggCountText.transform.parent.gameObject.SetActive(false);
        // This counts every stored egg of this biome, not only this slot's egg, so three such eggs
        // show "3/12".
        eggCountText.text = string.Format("{0}/{1}", getCountEggsByBiome(biomeType), 12);
        // biomeIcons is indexed by the biome's enum value, so it needs one sprite per biome in
        // enum order.
        biomeIcon.sprite = biomeIcons[(int)biomeType];
    }

	private int getCountEggsByBiome(BiomeEnum inBiomeEnum) {
		int count = 0;
		foreach (var stored in PersistentData.Instance.eggStorageModel.EggStorageList)
			if (stored.model.typeEgg == inBiomeEnum)
				count++;
		return count;
	}

	public void OnPutPressed() { 
		// Only the biome is passed, not this slot's egg, and then the lab window redraws if it is
		// open.
		_incubatorManager.putToFree(biomeType);
		LabController.instance.LaboratoryIncubatorCheck();
	}
}

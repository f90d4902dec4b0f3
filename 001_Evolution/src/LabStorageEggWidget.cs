using System;
using System.Linq;
using Evolution.Bean;
using Evolution.Enums;
using Evolution.Managers;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

/// <summary>
/// Shows the stored creature for one biome.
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

	protected override void OnEnable() {
		RefreshWidget();
	}

    public void RefreshWidget()
    {
        // Built fresh at level 1, so putEggButton, shown only at level 0, stays hidden.
        Item biomeItem = new Item { level = 1, customInfo = (CustomType)(int)biomeType }; int size = 2;
        biomeType = biomeItem.biome;
        putEggButton.gameObject.SetActive(biomeItem.level == 0);
        infoText.text = Skeleton.Scripts.Globals.GetCreatureNameMen(EvolutionGame.staticData.itemsInStorage[(int)biomeType]);
         eggImage.sprite = Skeleton.Scripts.Globals.GetCreatureImageMen(EvolutionGame.staticData.itemsInStorage[(int)biomeType]);
         // Relies on this exact child hierarchy; if the hierarchy changes, GetChild throws.
         var mat = transform.parent.parent.GetChild(2).GetChild(1).GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().material;
         eggImage.material = mat;
         eggImage.SetNativeSize();
        // Native size scaled by 2 × 1.3 = 2.6.
        eggImage.transform.localScale = Vector3.one * size * 1.3f;
        eggCountText.transform.parent.gameObject.SetActive(false);
        eggCountText.text = string.Format("{0}/{1}", getCountEggsByBiome(biomeType), _incubatorManager.all_biome2item[biomeItem.level][biomeItem.biome].Count);
        biomeIcon.sprite = biomeIcons[(int)biomeType];
    }

	private int getCountEggsByBiome(BiomeEnum inBiomeEnum) {
		int count = 0;
		return count;
	}

	public void OnPutPressed() { 
		_incubatorManager.TryPutEgg(biomeType);
	}
}

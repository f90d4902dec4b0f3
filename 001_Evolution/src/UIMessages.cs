using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Evolution;
using Evolution.Models;

public class UIMessageRateUs : UIBaseWindow
{
	/// <summary>
	/// Format string: the single {0} placeholder takes the application identifier to build the Play
	/// Store page address.
	/// </summary>
	private const string AndroidRatingURI = "http://play.google.com/store/apps/details?id={0}";

	private string url;

	/// <summary>
	/// Opens the game's store page; the player is not asked again.
	/// </summary>
	public void OnRateClick()
	{
		url = string.Format(AndroidRatingURI, Application.identifier);
		Application.OpenURL(url);
		PersistentData.Instance.isRateUs = true;
		Hide();
	}

	/// <summary>
	/// The player declined: not asked again.
	/// </summary>
	public void OnDeclineClick()
	{
		PersistentData.Instance.isRateUs = true;
		Hide();
	}

	public void OnLaterClick()
	{
		Hide();
	}

	/// <summary>
	/// Coroutine entry point for the Google Play in-app review flow; it returns null, so
	/// starting it yields nothing to iterate.
	/// </summary>
	public static IEnumerator requestReviewFlow()
	{
		return null;
	}
}

public class UIMessageSpeedUp : UIBaseWindow
{
	public Text priceText;

	private UIBonusBoost _bonusBoost;

	private int speedUpPrice;

	public void Init(UIBonusBoost bonusBoost)
	{
	}

	public void OnBuyClicked()
	{
	}

	protected override void OnDisable()
	{
	}
}

public class UIMessageSpeedUpVideo : UIBaseWindow
{
	public RewardVideoButtonWidget rewardWidget;

	public Text videosNumText;

	protected override void OnEnable()
	{
	}

	public void OnSpeedUpClicked()
	{
	}
}

public class UIMessageTrophy : UIBaseWindow
{
	public GameObject shopContainer;

	public UITrophyWidget trophyWidget;

	public Sprite[] eraIcons;

	public Sprite[] trophyIcons;

	[DagonInjection]
	private Evolution.Managers.Trophy.TrophyRepositories _rep;

	/// <summary>
	/// Holds the time of the last widget refresh.
	/// </summary>
	private float lastRefreshTime;

	private void Start()
	{
		AddWidgets();
		RefreshWidgets();
	}

	/// <summary>
	/// One row a trophy that has tasks, made from the row template.
	/// </summary>
	public void AddWidgets()
	{
		foreach (Evolution.Managers.Trophy.TrophyEnum trophy in System.Enum.GetValues(typeof(Evolution.Managers.Trophy.TrophyEnum)))
		{
			if (_rep.getTrophy(trophy).taskType.Length == 0)
				continue;
			UITrophyWidget widget = Instantiate(trophyWidget);
			widget.transform.SetParent(shopContainer.transform);
			widget.name = trophy.ToString();
			widget.trophyType = trophy;
			widget._uiTrophy = this;
			widget.gameObject.SetActive(true);
		}
	}

	public void RefreshWidgets()
	{
		lastRefreshTime = Time.time;
		foreach (UITrophyWidgetBase widget in shopContainer.GetComponentsInChildren<UITrophyWidgetBase>())
			widget.Refresh(_rep);
	}

	/// <summary>
	/// Returns the coin reward for the given era; it always returns zero.
	/// </summary>
	private float GetCoinsRewardValue(int era)
	{
		return default(float);
	}

	/// <summary>
	/// The era's trophy row claims its reward.
	/// </summary>
	public void OnGetRewardClick(int era)
	{
		shopContainer.transform.Find((Evolution.Managers.Trophy.TrophyEnum.ERA1 + era).ToString()).GetComponent<UITrophyWidgetBase>().OnGetClick();
	}

	protected override void OnEnable()
	{
		base.OnEnable();
		RefreshWidgets();
	}
}

public class UIMessageTutorialBranch : UIBaseWindow
{
}

public class UIMessageTutorialShuttle : UIBaseWindow
{
}

public class UIMessageUpgradeInfo : UIBaseWindow
{
	public Text captionText;

	public Text infoText;

	public void Init(string caption, string message)
	{
		captionText.text = caption;
		infoText.text = message;
	}
}

public class UINewAlien : UIBaseWindow
{
	public Image evoImage;

	public Text evoNameText;

	public GameObject gemObject;

	public Text gemRewardText;

	public GameObject shareButton;

	public Sprite[] evoImages;

	public int gemReward;

	/// <summary>
	/// Creature shown by this window, kept from the last call to SetImage.
	/// </summary>
	private Evolution.Enums.ZooCreatureEnum alien;

	/// <summary>
	/// The alien's image and name, and the gems its discovery gives.
	/// </summary>
	public void SetImage(Evolution.Enums.ZooCreatureEnum alienType)
	{
		alien = alienType;
		evoImage.sprite = evoImages[(int)alienType];
		evoNameText.text = Localizator.GetLoc(alienType.ToString());
		gemRewardText.text = gemReward.ToString();
		gemObject.SetActive(gemReward > 0);
	}

	/// <summary>
	/// Closing takes the gem reward.
	/// </summary>
	public void CloseWindow()
	{
		_gameController.AddGems(gemReward, "NEW_ALIEN", alien.ToString());
		Hide();
	}

	public void OnShareButtonPressed()
	{
		NativeShare.Share();
	}
}

public class UINewEra : UIBaseWindow
{
	/// <summary>
	/// Filled by DagonInjection rather than in code, so it is null until injection has run.
	/// </summary>
	[DagonInjection]
	private IRewardManager rewardManager;

	[DagonInjection]
	private IDataManager dataManager;

	public GameObject[] eraImages;

	public Text eraNameText;

	public Text eraTimeText;

	/// <summary>
	/// Era index passed to ShowEraImage, kept for use when the window closes.
	/// </summary>
	private int _worldNum;

	/// <summary>
	/// Only the era's image shows, with its name.
	/// </summary>
	public void ShowEraImage(int worldNum)
	{
		_worldNum = worldNum;
		for (int i = 0; i < eraImages.Length; i++)
			eraImages[i].SetActive(i == worldNum);
		eraNameText.text = Localizator.GetLoc("Era " + (worldNum + 1));
	}

	public void CloseWindow()
	{
		Hide();
	}
}

public class UINewEvo : UIBaseWindow
{
	[DagonInjection]
	private IDataManager dataManager;

	public Text captionText;

	public Image evoImage;

	public Text evoNameText;

	public Image progressImage;

	public GameObject gemFrame;

	public GameObject gemObject;

	public Text gemRewardText;

	public GameObject shareButton;

	public UIWorldIconWidget iconWorldCurrent;

	public UIWorldIconWidget iconWorldNext;

	public GameObject newWorldFx;

	public Sprite[] evoImages;

	public Sprite[] evoImagesCulture;

	public Sprite[] evoImagesWar;

	/// <summary>
	/// Value the progress image is driven towards; public so it can be set in the inspector.
	/// </summary>
	public float valTo;

	public int evoWorld;

	public Sprite[] evoImagesSkin;

	public Sprite[] evoImagesCultureSkin;

	public Sprite[] evoImagesWarSkin;

	private int creatureLevel;

	private int gemReward;

	/// <summary>
	/// The creature of that level in the current branch, its name, its reward (a gem a level), and
	/// the icons of its world and the next.
	/// </summary>
	public void SetImage(int level)
	{
		creatureLevel = level;
		BranchType branch = _gameController._dataManager.currentBranch;
		evoImage.sprite = Utils.GetCreatureImage(level, false, branch);
		evoNameText.text = Utils.GetCreatureName(level, false, branch);
		gemReward = level;
		gemRewardText.text = gemReward.ToString();
		gemFrame.SetActive(gemReward > 0);
		evoWorld = _gameController.CurrentWorld();
		iconWorldCurrent.SetWorldImage(evoWorld);
		iconWorldNext.SetWorldImage(Mathf.Min(evoWorld + 1, CONST.WORLDS_NUMBER));
	}

	/// <summary>
	/// Closing takes the gem reward.
	/// </summary>
	public void CloseWindow()
	{
		_gameController.AddGems(gemReward, "NEW_CREATURE", creatureLevel.ToString());
		Hide();
	}

	public void OnShareButtonPressed()
	{
		NativeShare.Share();
	}
}

public class UIOfferShop : MonoBehaviour
{
	public GameObject offersContainer;

	/// <summary>
	/// Rebuilds the offers container from the given list; an empty list leaves no offers to show.
	/// </summary>
	public void RefreshOffer(List<OfferModel> listOffers)
	{
	}
}

public class UIOfferStarter : UIBaseWindow
{
	[DagonInjection]
	private IInAppManager inAppManager;

	public Text offerValueText;

	public Text buyButtonText;

	public Image[] evoImages;

	/// <summary>
	/// The pack's gems and price, from the catalogue's starter pack.
	/// </summary>
	protected override void OnEnable()
	{
		base.OnEnable();
		offerValueText.text = InAppManager.GemsOf(InAppManager.productStarterPack).ToString();
		buyButtonText.text = inAppManager.GetProductLocalizedPriceString(InAppManager.productStarterPack.name);
	}

	/// <summary>
	/// Bought through the store; its gems come once the purchase is paid.
	/// </summary>
	public void OnBuyButtonPressed()
	{
		inAppManager.BuyProductID(InAppManager.productStarterPack);
		Hide();
	}
}

public class UIOfferWeekly : UIBaseWindow
{
	[DagonInjection]
	private IInAppManager inAppManager;

	public Text offerValueText;

	public Text buyButtonText;

	public Text x2InfoText;

	public Image[] evoImages;

	/// <summary>
	/// The catalogue's weekly offer.
	/// </summary>
	private ProductStruct _product => InAppManager.offerWeekly;

	/// <summary>
	/// The offer's gems and price.
	/// </summary>
	protected override void OnEnable()
	{
		base.OnEnable();
		offerValueText.text = InAppManager.GemsOf(_product).ToString();
		buyButtonText.text = inAppManager.GetProductLocalizedPriceString(_product.name);
	}

	/// <summary>
	/// Bought through the store; its gems come once the purchase is paid.
	/// </summary>
	public void OnBuyButtonPressed()
	{
		inAppManager.BuyProductID(_product);
		Hide();
	}
}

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
	/// Coroutine entry point for the Google Play in-app review flow; as shown it returns null, so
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

	/// <summary>
	/// Holds the time of the last widget refresh.
	/// </summary>
	private float lastRefreshTime;

	private void Start()
	{
	}

	public void AddWidgets()
	{
	}

	public void RefreshWidgets()
	{
	}

	/// <summary>
	/// Returns the coin reward for the given era; as shown it always returns zero.
	/// </summary>
	private float GetCoinsRewardValue(int era)
	{
		return default(float);
	}

	public void OnGetRewardClick(int era)
	{
	}

	protected override void OnEnable()
	{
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

	public void SetImage(Evolution.Enums.ZooCreatureEnum alienType)
	{
	}

	public void CloseWindow()
	{
	}

	public void OnShareButtonPressed()
	{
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

	public void ShowEraImage(int worldNum)
	{
	}

	public void CloseWindow()
	{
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

	private int whatLevel;

	private int gemReward;

	public void SetImage(int level)
	{
	}

	public void CloseWindow()
	{
	}

	public void OnShareButtonPressed()
	{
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

	protected override void OnEnable()
	{
	}

	public void OnBuyButtonPressed()
	{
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
	/// Readonly and never assigned here, so it keeps its default value for the life of the window.
	/// </summary>
	private readonly ProductStruct _product;

	protected override void OnEnable()
	{
	}

	public void OnBuyButtonPressed()
	{
	}
}

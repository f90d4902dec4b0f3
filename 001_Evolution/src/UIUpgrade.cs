using UnityEngine;

/// <summary>
/// Upgrade panel with two tabs, common and epic, each a container of UIBuyUpgradeWidget children.
/// </summary>
public class UIUpgrade : UIBaseWindow
{
	public GameObject upgradeContainer;										/// All Common Upgrades are connected to this container
	public GameObject upgradeContainerEpic;									/// All Epic Upgrades are connected to this container
	public GameObject commonButonIn;										/// Bottom button that shows the Commons
	public GameObject epicButtonIn;											/// Bottom button that shows the Epic Upgrades

	/// <summary>
	/// Init. Call the manager and refresh widgets
	/// </summary>
	void Start()
	{
		// Children without a UIBuyUpgradeWidget are skipped, so decoration objects can sit in the
		// containers.
		foreach (Transform tr in upgradeContainer.transform)
		{

			UIBuyUpgradeWidget _upgrade = tr.GetComponent<UIBuyUpgradeWidget>();

			if (_upgrade != null)
			{

				// Passes the widget its own type back, so its setup runs with the type set in the
				// inspector.
				_upgrade.SetUpgradeType(_upgrade._upgradeType);
			}
		}
		foreach (Transform tr in upgradeContainerEpic.transform)
		{
			
			UIBuyUpgradeWidget _upgrade = tr.GetComponent<UIBuyUpgradeWidget>();

			if (_upgrade != null)
			{

				_upgrade.SetUpgradeType(_upgrade._upgradeType);
			}
		}
	}


    protected override void OnEnable()
    {
        base.OnEnable();
        Start();
    }

	/// <summary>
	/// Shows the Common Upgrades
	/// </summary>
	public void OnCommonSelectorClick(){
		// The two tabs are exclusive: the button for the tab being shown is hidden, and the other
		// is shown so the player can switch back.
		upgradeContainer.SetActive (true);
		upgradeContainerEpic.SetActive (false);
		commonButonIn.SetActive (false);
		epicButtonIn.SetActive (true);
	}


	/// <summary>
	/// Shows the Epic Upgrades
	/// </summary>
	public void OnEpicSelectorClick(){
		upgradeContainer.SetActive (false);
		upgradeContainerEpic.SetActive (true);
		commonButonIn.SetActive (true);
		epicButtonIn.SetActive (false);
	}

	/// <summary>
	/// Refresh all Upgrade Widgets Manualy
	/// </summary>
	public void RefreshWidgets(){


		// Walks both containers, including the inactive tab, so the hidden tab is current when it
		// is opened.
		foreach (Transform tr in upgradeContainer.transform)
		{

			UIBuyUpgradeWidget _upgrade = tr.GetComponent<UIBuyUpgradeWidget>();
			if(_upgrade != null){
				_upgrade.RefreshWidget ();
			}

		}

		foreach (Transform tr in upgradeContainerEpic.transform)
		{

			UIBuyUpgradeWidget _upgrade = tr.GetComponent<UIBuyUpgradeWidget>();
			if(_upgrade != null){
				_upgrade.RefreshWidget ();
			}

		}
	}

	/// <summary>
	/// Button pressed. The window is closed
	/// </summary>
	public void OnHide(){
		Hide();
	}

	/// <summary>
	/// Pre run of the Window. Used for Tutorial mainly as is launched when the user has completed a task.
	/// </summary>
	public void OnStartInit(){
	
	}
}

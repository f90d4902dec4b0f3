using Evolution.Bean;
using Evolution.Managers;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// World buttons, selectors and boost badges. All arrays are indexed by world slot, so
/// worldSelectors must be at least as long as worldButtons.
/// </summary>
public class UIWorldSelector : BeanMonoBehaviour
{
	public GameObject[] worldButtons;
	public GameObject[] worldSelectors;
	public GameObject[] icoNewWorld;
	public GameObject[] icoBoostX2;
	public GameObject[] icoBoostX2progress;

	[DagonInjection]
	private BoosterManager boosterManager;

	/// <summary>
	/// Init. Refresh Buttons
	/// </summary>
	private void Start()
	{
		RefreshButtons();
	}

	/// <summary>
	/// Refresh Buttons. This is used as Event Call called by the UIWorldIcon script attached to each Icon.
	/// </summary>
	public void RefreshButtons(){
		Debug.Log ("REFRESH THIS: "+GameController.instance.CurrentWorld());
		for (int i = 0; i < worldButtons.Length; i++) {
			// CurrentWorld is 1-based: slot i is unlocked once the current world is past i, and
			// selected when it equals i+1.
			bool worldsUnlocked = GameController.instance.CurrentWorld() > i;
			// A slot past the game's worlds is coming soon.
			bool comingSoon = i >= CONST.WORLDS_NUMBER;
			bool selected = GameController.instance.CurrentWorld() == i+1;

			worldButtons [i].SetActive (!worldsUnlocked || selected); /// Only show this button when the world is selected or not unlocked
			worldButtons [i].GetComponent<Button> ().interactable = !comingSoon; /// If the world is not implemented yet don't make it interactable
			worldSelectors [i].SetActive (comingSoon && (worldsUnlocked || selected)); /// Show this only when we dont have worlds in the game
			// icoNewWorld may be left empty; if it is filled, it must match the length of
			// worldButtons.
			if (icoNewWorld.Length > 0) {
				icoNewWorld [i].SetActive (false);
			}
		}

		RefreshX2Icons ();
	}

	/// <summary>
	/// Sets the current world. The world is changed only when the fade in operation is completed after player press earlier other world icon.
	/// </summary>
	/// <param name="worldNum">World number to change to</param>
	public void SetCurrentWorld(int worldNum){
		// The world numbers of the selector count from 1. A click sounds, then the buttons refresh
		// so the new selection shows.
		GameController.instance.SwitchWorld (worldNum - 1);
		AudioController.PlaySfx (AudioController.SFX.ButtonPress.ToString ());
		RefreshButtons ();
	}

	/// <summary>
	/// Refreshs the X2 Icons. Only shows the container that is green is a X2 is active. The second container with a clock icon is shown
	/// when the boost is available. 
	/// </summary>
	public void RefreshX2Icons(){
		// Boost status is read per world slot index, and icoBoostX2progress must be as long as
		// icoBoostX2.
		for (int i = 0; i < icoBoostX2.Length; i++) {
			bool _isActive = boosterManager.GetBoostStatus(i) == Evolution.Managers.Boosters.Status.ACTIVE;
			bool _isAvailable = boosterManager.GetBoostStatus(i) == Evolution.Managers.Boosters.Status.AVAILABLE;
			// A missing green icon is skipped, but the progress icon has no such check.
			if(icoBoostX2[i]){
				icoBoostX2 [i].SetActive (_isActive);
			}
			icoBoostX2progress[i].SetActive(_isAvailable);
		}
	}
}

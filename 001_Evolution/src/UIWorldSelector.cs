using Evolution.Bean;
using Evolution.Controllers;
using Evolution.Controllers.Subcontrollers;
using Evolution.Controllers.WorldController;
using UnityEngine;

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
			// Same for every slot; any herolocked value other than "unlocked" marks worlds as
			// coming soon.
			bool comingSoon = WorldController.herolocked != "unlocked";
			bool selected = GameController.instance.CurrentWorld() == i+1;

			worldButtons [i].SetActive (!worldsUnlocked || selected); /// Only show this button when the world is selected or not unlocked
			worldButtons [i].GetComponent<MyButton> ().interactable = !comingSoon; /// If the world is not implemented yet don't make it interactable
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
		// Plays the first sound when one is set, then refreshes so the new selection shows.
		MainController.self.worldController.ChangeWorld (worldNum);
		if (MainController.self.audioArray.Length > 0) {
			MainController.self.audioArray [0].Play ();
		}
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
			bool _isActive = MainController.self.boosterController.GetBoostStatus(i) == Evolution.Managers.Boosters.Status.ACTIVE;
			bool _isAvailable = MainController.self.boosterController.GetBoostStatus(i) == Evolution.Managers.Boosters.Status.AVAILABLE;
			// A missing green icon is skipped, but the progress icon has no such check.
			if(icoBoostX2[i]){
				icoBoostX2 [i].SetActive (_isActive);
			}
			icoBoostX2progress[i].SetActive(_isAvailable);
		}
	}
}

using UnityEngine;

public class UIWorldIconWidget : MonoBehaviour
{
	public GameObject[] worldIcons;

	/// <summary>
	/// Init
	/// </summary>
	private void Start()
	{
	}

	/// <summary>
	/// Shows the image according to the World Number
	/// </summary>
	/// <param name="world"></param>
	public void SetWorldImage(int world){
		ResetImages ();
		// World numbers start at 1, so world 1 maps to worldIcons[0]; 0 or a value past the array
		// length throws.
		worldIcons[world-1].SetActive (true);
	}

	/// <summary>
	/// Hides all Images
	/// </summary>
	private void ResetImages()
	{
		foreach(GameObject go in worldIcons){
			go.SetActive (false);
		}
	}
}

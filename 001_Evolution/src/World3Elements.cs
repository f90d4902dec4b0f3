using UnityEngine;

public class World3Elements : MonoBehaviour
{
	public GameObject[] elements;

	private void Start()
	{
		this.RefreshElements();
	}

	public void RefreshElements()
	{
		int worldNumber = 0;
		// If no world number is stored, worldNumber stays 0 and every element is hidden.
		GameController.instance._dataManager.TryGetWorldNumber(out worldNumber);
		for (int i = 0; i < this.elements.Length; i++)
		{
			// Element i shows only in world i+3, so element 0 belongs to world 3.
			this.elements[i].SetActive(worldNumber == i + 3);
		}
	}
}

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
		int num = 0;
		// If no world number is stored, num stays 0 and every element is hidden.
		GameController.instance._dataManager.TryGetWorldNumber(out num);
		for (int i = 0; i < this.elements.Length; i++)
		{
			// Element i shows only in world i+3, so element 0 belongs to world 3.
			this.elements[i].SetActive(num == i + 3);
		}
	}
}

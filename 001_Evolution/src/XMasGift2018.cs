/*
 * Keeps this object active only while WorldsController's current background index is 6, and checks
 * this on Start and on each enable.
 */
using Evolution.Worlds;
using UnityEngine;

public class XMasGift2018 : MonoBehaviour
{
	private void Start()
	{
		this.CheckVisibility();
	}

	private void OnEnable()
	{
		this.CheckVisibility();
	}

	private void CheckVisibility()
	{
		if (MonoBehaviourSingleton<WorldsController>.Instance.currentBackgroundIndex == 6)
		{
			base.gameObject.SetActive(true);
		}
		else
		{
			base.gameObject.SetActive(false);
		}
	}
}

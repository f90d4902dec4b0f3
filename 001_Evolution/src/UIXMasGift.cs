using DG.Tweening;
using Evolution.Models;
using UnityEngine;

//This escrip is applied to UI_XMasGift
public class UIXMasGift : UIBaseWindow
{
	/// <summary>
	/// Template that is copied for each flight; the original stays where it is.
	/// </summary>
	public GameObject gemObject;							/// It moves this gem
	/// <summary>
	/// The gift is taken once: the gem flight starts after a one second delay.
	/// </summary>
	public void OnCollectPressed()
    {
		if (PersistentData.Instance.xMasGift2018Taken)
			return;
		PersistentData.Instance.xMasGift2018Taken = true;
		Invoke ("LaunchGem",1);
    }

	/// <summary>
	/// Launch an animation of a gem dropping from the top to the vault 
	/// </summary>
	private void LaunchGem()
	{
		GameObject _temp = Instantiate (gemObject);
		_temp.SetActive (true);
		_temp.transform.SetParent (gemObject.transform.parent.transform);
		_temp.transform.localScale = new Vector3 (1,1,1);
		_temp.transform.position = gemObject.transform.position;
		// The copy flies to the gem counter in one second; on arrival it is destroyed, 15 gems
		// are counted in and the window hides.
		_temp.transform.DOMove (UIEnvironment.instance.gemBarManager.transform.position, 1f).OnComplete (delegate {

			Destroy(_temp.gameObject);
			GameController.instance.AddGems(15, "XMAS_GIFT");

			OnWindowHideTop ();
		});
	}
}

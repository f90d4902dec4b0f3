using UnityEngine;
using UnityEngine.UI;

public class FXGetSkinWidget : MonoBehaviour
{
	public Image imgEvo;
}

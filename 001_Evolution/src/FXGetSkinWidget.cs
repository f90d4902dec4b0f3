using UnityEngine;
using UnityEngine.UI;

// Token: 0x02000006 RID: 6
public class FXGetSkinWidget : MonoBehaviour
{
	// Token: 0x04000045 RID: 69
	public Image imgEvo;
}

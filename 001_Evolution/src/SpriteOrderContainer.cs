using UnityEngine;

/// <summary>
/// Объект, чей спрайт сортируется по слоям.
/// </summary>
public class SpriteOrderContainer : MonoBehaviour
{
    public class SpriteOrderModel
    {
        public GameObject obj;
    }

    public SpriteOrderModel spriteOrderModel = new SpriteOrderModel();

    private void Awake()
    {
        spriteOrderModel.obj = gameObject;
    }
}

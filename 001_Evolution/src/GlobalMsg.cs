using UnityEngine;

/// <summary>
/// Сообщение всем живым объектам сцены, у кого есть метод с этим именем.
/// </summary>
public class GlobalMsg
{
    public static readonly GlobalMsg Instance = new GlobalMsg();

    public void SendMessage(string inMethodName, object inValue = null)
    {
        foreach (GameObject gameObject in Object.FindObjectsOfType<GameObject>())
            gameObject.SendMessage(inMethodName, inValue, SendMessageOptions.DontRequireReceiver);
    }
}

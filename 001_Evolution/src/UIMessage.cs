using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Окно сообщения: текст, а если задано продолжение — оно идёт через inDelay секунд показа.
/// </summary>
public class UIMessage : UIBaseWindow
{
    public static UIMessage instance => UIEnvironment.instance.message;

    public Text messageText;

    /// <summary>
    /// Игрок ждёт награду: окна откладывают свои действия.
    /// </summary>
    public bool waitingReward;

    public void Show(string inMessage, Action inThen = null, float inDelay = 0f)
    {
        messageText.text = inMessage;
        Show();
        if (inThen != null)
            StartCoroutine(then(inThen, inDelay));
    }

    private IEnumerator then(Action inThen, float inDelay)
    {
        yield return new WaitForSeconds(inDelay);
        Hide();
        inThen();
    }
}

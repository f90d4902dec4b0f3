using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Полупрозрачная шторка над экраном.
/// </summary>
public class TranslucentOverlay : MonoBehaviour
{
    public float alpha;

    /// <summary>
    /// Прозрачность идёт от inFrom к inTo за секунду, затем inOnComplete.
    /// </summary>
    public void Show(float inFrom, float inTo, Action inOnStart, Action inOnComplete)
    {
        gameObject.SetActive(true);
        inOnStart?.Invoke();
        StartCoroutine(fade(inFrom, inTo, inOnComplete));
    }

    private IEnumerator fade(float inFrom, float inTo, Action inOnComplete)
    {
        for (float time = 0f; time < 1f; time += Time.deltaTime)
        {
            alpha = inFrom + (inTo - inFrom) * time;
            yield return null;
        }
        alpha = inTo;
        inOnComplete?.Invoke();
    }
}

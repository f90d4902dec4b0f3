using UnityEngine;

/// <summary>
/// Случайные числа со знаком.
/// </summary>
public static class BigSignNum
{
    /// <summary>
    /// Случайное число от -|inNumber| до |inNumber|.
    /// </summary>
    public static float Rnd(float inNumber)
    {
        float bound = Mathf.Abs(inNumber);
        return Random.Range(-bound, bound);
    }
}

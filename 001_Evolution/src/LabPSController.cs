using UnityEngine;

/// <summary>
/// Частицы лаборатории: кубики ДНК и монеты.
/// </summary>
public class LabPSController : MonoBehaviour
{
    public GameObject[] ps = new GameObject[0];
    public int MAX_PS = 100;
    public GameObject[] cubePS = new GameObject[0];
    public GameObject[] moneyPS = new GameObject[0];
}

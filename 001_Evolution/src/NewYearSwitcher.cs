/*
 * A Unity component with an empty Start and no fields.
 */
using UnityEngine;

public class NewYearSwitcher : MonoBehaviour
{
    private void Start()
    {
    }
}

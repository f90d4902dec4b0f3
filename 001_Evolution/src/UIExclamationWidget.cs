/*
 * A component whose Awake and OnEnable hooks are both empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIExclamationWidget : MonoBehaviour
{
    private void Awake()
    {
        
    }

    private void OnEnable()
    {

    }
}

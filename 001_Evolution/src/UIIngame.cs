using UnityEngine;


using Evolution.Bean;

/// <summary>
/// Declares no members, so all its behaviour comes from BeanMonoBehaviour.
/// </summary>
public class UIIngame : BeanMonoBehaviour
{
}

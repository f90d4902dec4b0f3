using UnityEngine;


using UnityEngine.SceneManagement;

using Evolution.Bean;
using Evolution.Settings;
using Evolution.Attributes;
using Evolution.Extensions;
using Evolution.Planets.Controllers;

/// <summary>
/// Declares no members, so all its behaviour comes from BeanMonoBehaviour.
/// </summary>
public class GameController : BeanMonoBehaviour
{

}

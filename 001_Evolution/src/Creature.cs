using UnityEngine;

/// <summary>
/// Существо на планете: его уровень открыт, пока оно есть; перетащенное и отпущенное, оно проверяет
/// слияние.
/// </summary>
public class Creature : MonoBehaviour
{
    public int level = 1;

    private void Awake()
    {
        GameControllerPlanet.instance.creaturesUnlocked[level - 1] = true;
    }

    private void OnMouseDrag()
    {
        transform.position = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0f);
    }

    private void OnMouseUp()
    {
        GameControllerPlanet.instance.CheckFuse(gameObject);
    }

    /// <summary>
    /// Два существа одного уровня становятся одним следующего: это — следующего уровня, другое уходит.
    /// </summary>
    public void mergeCreatures(Creature inOther)
    {
        GameControllerPlanet planet = GameControllerPlanet.instance;
        planet.creaturesArray.Remove(inOther.gameObject);
        Destroy(inOther.gameObject);
        level++;
        planet.creaturesUnlocked[level - 1] = true;
        planet._uiIngame.updateLevel();
    }
}

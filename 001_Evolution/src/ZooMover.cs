using Evolution.Models;
using UnityEngine;

/// <summary>
/// Существо на карте зоопарка: его модель и спрайт.
/// </summary>
public class ZooMover : MonoBehaviour
{
    public MobType mobType;
    public ZooCreatureModel zooMobPerkModel;
    public ZooCreatureModel zooMobModel;
    public SpriteRenderer spriteRenderer;
}

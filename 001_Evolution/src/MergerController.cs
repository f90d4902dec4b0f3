using UnityEngine;

/// <summary>
/// Мерджер: его уровень (улучшение за кристаллы) поднимает уровень яиц, которые он выбрасывает.
/// </summary>
public class MergerController : MonoBehaviour
{
    public int maxMergerLevel = 10;

    public int mergerLevel { get => EvolutionController.levels.merger; set => EvolutionController.levels.merger = value; }
}

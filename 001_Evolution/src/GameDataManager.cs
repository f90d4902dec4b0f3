using UnityEngine;

/// <summary>
/// Данные игры для экрана: изображения существ.
/// </summary>
public class GameDataManager
{
    private readonly GameController gameController;

    public GameDataManager(GameController inGameController)
    {
        gameController = inGameController;
    }

    /// <summary>
    /// Спрайт префаба существа этого уровня в его ветке (эпические — из скинов).
    /// </summary>
    public Sprite GetImageCreature(int inEvoLevel, bool inIsEpic, BranchType inBranch)
    {
        GameObject[] prefabs = inBranch == BranchType.culture ? (inIsEpic ? gameController.creaturesPrefabCulture_Skin : gameController.creaturesPrefabCulture)
            : inBranch == BranchType.war ? (inIsEpic ? gameController.creaturesPrefabWar_Skin : gameController.creaturesPrefabWar)
            : (inIsEpic ? gameController.creaturesPrefab_Skin : gameController.creaturesPrefab);
        if (inEvoLevel < 0 || inEvoLevel >= prefabs.Length || !prefabs[inEvoLevel])
            return null;
        SpriteRenderer renderer = prefabs[inEvoLevel].GetComponent<SpriteRenderer>();
        return renderer ? renderer.sprite : null;
    }
}

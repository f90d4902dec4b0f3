using Evolution.Models;

/// <summary>
/// Опрос шаттла для предложений.
/// </summary>
public class ShuttlePollService
{
    /// <summary>
    /// Шаттл, на котором летят 30 секунд: шаттл из сохранения.
    /// </summary>
    public ShuttleModel GetSurvival30Model()
    {
        return PersistentData.Instance.shuttle;
    }

    /// <summary>
    /// Шаттл ещё строится: вылетов не было.
    /// </summary>
    public bool IsIntermediateModel(ShuttleModel inModel)
    {
        return inModel.flyCount == 0;
    }
}

using System;
using Evolution.Bean;

/// <summary>
/// Основа окон интерфейса: окно — бин, пока включено.
/// </summary>
public class UIBaseWindow : BeanMonoBehaviour
{
    /// <summary>
    /// Событие, с которым открыто окно (EventsUtil).
    /// </summary>
    public string id;

    public Type WindowType
    {
        get { return GetType(); }
    }
}

using System;
using Evolution.Bean;
using Evolution.Managers;
using Evolution.Observer;

/// <summary>
/// Основа окон интерфейса: окно — бин, пока включено; открытие и закрытие идут в почту
/// (музыка окна), последнее открытое окно — верхнее.
/// </summary>
public class UIBaseWindow : BeanMonoBehaviour
{
    /// <summary>
    /// Событие, с которым открыто окно (EventsUtil).
    /// </summary>
    public string id;

    /// <summary>
    /// Окно поверх остальных: открытое последним и ещё не закрытое.
    /// </summary>
    public static UIBaseWindow topWindow;

    public Type WindowType
    {
        get { return GetType(); }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        topWindow = this;
        this.trigger(MailEnum.OPEN_WINDOW, this);
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        if (topWindow == this)
            topWindow = null;
        this.trigger(MailEnum.CLOSE_WINDOW, this);
    }

    public virtual void Show()
    {
        gameObject.SetActive(true);
    }

    public virtual void Hide()
    {
        gameObject.SetActive(false);
    }
}

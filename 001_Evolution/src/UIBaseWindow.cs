using System;
using System.Collections.Generic;
using System.Linq;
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

    private static readonly List<UIBaseWindow> openWindows = new List<UIBaseWindow>();

    /// <summary>
    /// Окно поверх остальных: открытое последним из ещё не закрытых.
    /// </summary>
    public static UIBaseWindow topWindow => openWindows.LastOrDefault();

    protected GameController _gameController => GameController.instance;

    /// <summary>
    /// Обратный отсчёт окна: сколько осталось и с какого начат.
    /// </summary>
    protected float secondsLeft;
    protected float currentCounter;

    public Type WindowType
    {
        get { return GetType(); }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        openWindows.Add(this);
        this.trigger(MailEnum.OPEN_WINDOW, this);
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        openWindows.Remove(this);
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

    public void CloseWindow()
    {
        Hide();
    }

    /// <summary>
    /// The window on top goes away, the one below it is on top again.
    /// </summary>
    public void OnWindowHideTop()
    {
        Hide();
    }
}

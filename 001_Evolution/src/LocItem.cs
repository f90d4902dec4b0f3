using System;

/// <summary>
/// Одна строка локализации: ключ и текст.
/// </summary>
[Serializable]
public class LocItem
{
    public string key;
    public string value;
}

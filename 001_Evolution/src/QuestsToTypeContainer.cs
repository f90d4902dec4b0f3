using System;

/// <summary>
/// Задания квестов по порядку: их вид и уровень.
/// </summary>
public class QuestsToTypeContainer
{
    [Serializable]
    public class Item
    {
        public string type;
        public int level;
    }

    public Item[] items = new Item[0];
}

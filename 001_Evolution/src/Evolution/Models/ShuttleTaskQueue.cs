/*
 * A list used as a queue. Enqueue adds at the end, and Peek reads index 0 without removing it, so
 * it throws on an empty queue.
 */
using System;
using System.Collections.Generic;

namespace Evolution.Models
{
    /// <summary>
    /// Задания шаттла по порядку: первое — текущее.
    /// </summary>
    [Serializable]
    public class ShuttleTaskQueue : List<ShuttleTaskModel>
    {
        public ShuttleTaskModel Peek()
        {
            return this[0];
        }

        public void Enqueue(ShuttleTaskModel inTask)
        {
            Add(inTask);
        }
    }
}

/*
 * A serializable list of zoo creatures. Get returns that same list, not a copy, as an enumerable.
 */
using System;
using System.Collections.Generic;

namespace Evolution.Models
{
    /// <summary>
    /// Пришельцы, которые добавляют существу ДНК.
    /// </summary>
    [Serializable]
    public class AlienTagAffects
    {
        public List<ZooCreatureModel> aliens = new List<ZooCreatureModel>();

        public IEnumerable<ZooCreatureModel> Get()
        {
            return aliens;
        }
    }
}

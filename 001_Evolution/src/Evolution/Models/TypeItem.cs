/*
 * Serializable item kinds; none comes first, so it is the default value 0.
 */
using System;
namespace Evolution.Models
{
    [Serializable]
    public enum TypeItem
    {
        none,
        booster,
        boosterPack,
        creature
    }
}

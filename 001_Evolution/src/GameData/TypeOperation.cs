/*
 * Marks an operation as either a load or a save; LOAD is 0.
 */
using UnityEngine;

namespace GameData
{
    public enum TypeOperation
    {
        LOAD,
        SAVE,
    }
}

/*
 * Sends manager log messages straight to Unity's Debug.Log, without any filtering.
 */
using UnityEngine;

namespace Evolution.Managers
{
    /// <summary>
    /// Журнал менеджеров.
    /// </summary>
    public static class Msg
    {
        public static void log(string inMessage)
        {
            Debug.Log(inMessage);
        }
    }
}

/*
 * Provides a static Create method that returns null whether or not mocked is set.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Default;

namespace UnityEngine.Purchasing.Default
{
    public class Factory
    {
        public static IWindowsIAP Create(bool mocked)
        {
            return null;
        }
    }
}

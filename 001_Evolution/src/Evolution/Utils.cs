using System.Collections.Generic;
using UnityEngine;

namespace Evolution
{
    /// <summary>
    /// All members return null, including setActiveTrue, so its result cannot be chained.
    /// </summary>
    public class GOU
    {
        public static GameObject setActiveTrue(GameObject gameObject)
        {
            return null;
        }
    }

    /// <summary>
    /// Localization component; lookups and loading return null and the other methods do nothing.
    /// </summary>
    public class Localizator : MonoBehaviour
    {
        /// <summary>
        /// Returns null for any key, so callers must not assume a string.
        /// </summary>
        public static string GetLoc(string _key)
        {
            return null;
        }

        private void Awake()
        {
        }

        private void Start()
        {
        }

        public void SwitchFont()
        {
        }

        public static void SetLoc(SystemLanguage sysLang)
        {
        }

        private string LoadResourceTextfile(string path)
        {
            return null;
        }

        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
        private static LocaleType locale;

        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x4")]
        public static string locString;

        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x8")]
        private static Dictionary<string, LocItem> locDict;

        /// <summary>
        /// Static singleton reference; Awake sets nothing here, so it stays null.
        /// </summary>
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xC")]
        public static Localizator instance;

        /// <summary>
        /// Shares offset 0xC with the static instance field; static and instance fields are stored
        /// apart, so they do not overlap.
        /// </summary>
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xC")]
        public Font fontMain;

        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
        public Font fontSecond;

        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x14")]
        public LocaleType local;

        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
        public LocItem[] locItems;
    }
}

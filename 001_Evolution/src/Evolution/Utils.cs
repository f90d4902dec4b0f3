using System.Collections.Generic;
using UnityEngine;

namespace Evolution
{
    /// <summary>
    /// setActiveTrue returns the object it activated, so its result can be chained.
    /// </summary>
    public class GOU
    {
        public static GameObject setActiveTrue(GameObject gameObject)
        {
            gameObject.SetActive(true);
            return gameObject;
        }
    }

    /// <summary>
    /// Localization: the strings file (Resources/Localization) holds a column per language, English
    /// where a language has no text; the language is the save's locSetup.
    /// </summary>
    public class Localizator : MonoBehaviour
    {
        /// <summary>
        /// The text of the key in the current language; a key the file lacks is returned as it is.
        /// </summary>
        public static string GetLoc(string _key)
        {
            if (locDict == null || locString != locale.ToString())
                Load();
            return locDict.TryGetValue(_key, out LocItem item) ? item.value : _key;
        }

        /// <summary>
        /// Reads the strings of the current language: the first line names the languages, each
        /// other line is a key and its texts, separated by tabs.
        /// </summary>
        private static void Load()
        {
            string[] lines = LoadResourceTextfile("Localization").Split('\n');
            string[] languages = lines[0].TrimEnd('\r').Split('\t');
            int column = System.Array.IndexOf(languages, locale.ToString());
            locDict = new Dictionary<string, LocItem>();
            for (int i = 1; i < lines.Length; i++)
            {
                string[] cells = lines[i].TrimEnd('\r').Split('\t');
                if (cells[0].Length == 0)
                    continue;
                string text = column > 0 && column < cells.Length && cells[column].Length > 0 ? cells[column] : cells[1];
                locDict[cells[0]] = new LocItem { key = cells[0], value = text };
            }
            locString = locale.ToString();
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

        private static string LoadResourceTextfile(string path)
        {
            return Resources.Load<TextAsset>(path).text;
        }

        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
        private static LocaleType locale => Evolution.Models.PersistentData.Instance.locSetup;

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

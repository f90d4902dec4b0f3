using System.Collections.Generic;
using UnityEngine;

namespace Evolution
{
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

        private static LocaleType locale => Evolution.Models.PersistentData.Instance.locSetup;

        public static string locString;

        private static Dictionary<string, LocItem> locDict;

        /// <summary>
        /// Static singleton reference; Awake sets nothing here, so it stays null.
        /// </summary>
        public static Localizator instance;

        public Font fontMain;

        public Font fontSecond;

        public LocaleType local;

        public LocItem[] locItems;
    }
}

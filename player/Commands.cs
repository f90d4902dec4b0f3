// The player's command grammar: "<object> <method> [argument]" (a tap or a typed value), "wait <seconds>",
// "look <object>" (the active Texts under it, with their paths), "pointer <x> <y>" (where the pointer is),
// "field" (the creatures on the field, each as "<name>#<k>", the k-th active object of that name),
// "key <KeyCode>" (a key pressed and released, e.g. the phone's back button, Escape),
// "load <build index>" (opens a scene, as Unity's editor does).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    public static class Commands
    {
        public static void Run(string line, TextWriter output)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) return;
            string[] words = line.Split(new[] { ' ' }, 3, System.StringSplitOptions.RemoveEmptyEntries);
            if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            {
                Host.Run(seconds);
                return;
            }
            if (words[0] == "pointer" && words.Length == 3)
            {
                Input.mousePosition = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), 0f);
                return;
            }
            if (words[0] == "load" && words.Length == 2)
            {
                UnityEngine.SceneManagement.SceneManager.LoadScene(int.Parse(words[1]));
                Host.Frame();
                return;
            }
            if (words[0] == "key" && words.Length == 2)
            {
                Input.ReleaseKey((KeyCode)System.Enum.Parse(typeof(KeyCode), words[1]));
                Host.Frame();
                return;
            }
            if (words[0] == "field")
            {
                foreach (GameObject creature in GameController.instance.Creatures)
                    output.WriteLine(creature.name + "#" + (Named(creature.name).IndexOf(creature) + 1) + " level " + creature.GetComponent<CreatureMover>().creatureLevel
                        + string.Format(CultureInfo.InvariantCulture, " at ({0:0.##}, {1:0.##})", creature.transform.position.x, creature.transform.position.y));
                return;
            }
            bool look = words[0] == "look" && words.Length == 2;
            string name = look ? words[1] : words[0];
            int hash = name.LastIndexOf('#');
            GameObject target = hash < 0 ? GameObject.Find(name) : Named(name.Substring(0, hash)).ElementAtOrDefault(int.Parse(name.Substring(hash + 1)) - 1);
            if (target == null || words.Length < 2) { output.WriteLine("no active object " + name); return; }
            if (look)
            {
                foreach (Text text in target.GetComponentsInChildren<Text>())
                    output.WriteLine(PathOf(text.transform) + ": " + text.text);
                return;
            }
            target.SendMessage(words[1], words.Length == 3 ? Argument(words[2]) : null);
            Host.Frame();
        }

        private static object Argument(string word)
        {
            if (int.TryParse(word, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) return i;
            if (float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
            return word;
        }

        private static List<GameObject> Named(string name) =>
            Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).Where(g => g.name == name).ToList();

        private static string PathOf(Transform t) => t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
    }
}

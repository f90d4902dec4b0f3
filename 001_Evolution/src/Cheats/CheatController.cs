/*
 * Runs an in-game debug console on an InputField. At start it scans the executing assembly by
 * reflection for non-public instance methods marked CheatCommand and stores each under its
 * lowercase method name, plus a built-in help entry. While typing, matching command names are
 * shown in the attached Text. Finishing an edit echoes the line to the log and runs it, creating a
 * fresh instance of the method's type and converting the following words into its parameters. The
 * log lives in words, newest first, and is rebuilt into the Text on every addition; Start must run
 * before any input, since it creates words, the Text reference and the command table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Evolution.Bean;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


namespace Cheats
{
    public class CheatController : BeanMonoBehaviour
    {
        private void Start()
        {
            this.words = new List<string>();
            // The InputField must sit on this GameObject and have a child named Text; otherwise
            // GetComponent or Find yields null and the following calls throw.
            this.inputField = base.GetComponent<InputField>();
            this.outputText = this.inputField.transform.Find("Text").GetComponent<Text>();
            this.inputField.onEndEdit.AddListener(new UnityAction<string>(this.OnEndEdit));
            this.inputField.onValueChanged.AddListener(new UnityAction<string>(this.OnValueChanged));
            // Whatever the Text already shows becomes the first, and so the oldest, log entry.
            this.addToLog(this.outputText.text);
            this.addToLog("OS: " + SystemInfo.operatingSystem);
            this.addToLog("CPU: " + SystemInfo.processorType);
            this.addToLog("GPU: " + SystemInfo.graphicsDeviceName);
            this.addToLog("RAM: " + SystemInfo.systemMemorySize);
            // The shader level is divided by ten before the test: level 50 gives 5.0 and reports
            // ES 3.0, while level 40 gives 4.0, which is not above 4, and reports ES 2.0.
            this.addToLog("SHADER: " + ((SystemInfo.graphicsShaderLevel / 10f > 4f) ? "OpenGL ES 3.0" : "OpenGL ES 2.0"));
            this.addToLog("WIDTH: " + Screen.width.ToString());
            this.addToLog("HEIGHT: " + Screen.height.ToString());
            this.cheats = new Dictionary<string, object>();
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                // Only non-public instance methods are examined, so a public or static method
                // carrying the attribute never becomes a command.
                foreach (MethodInfo methodInfo in type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic))
                {
                    // The key is the method's own name, not the strings given to the attribute, so
                    // Era.clean is typed as "clean" although its attribute says "clear".
                    string[] commandNames = methodInfo.IsDefined(typeof(CheatCommand), true)
                        ? new string[] { methodInfo.Name }
                        : new string[0];
                    foreach (string commandName in commandNames)
                    {
                        // Names are compared lowercased, so the first method registered under a
                        // name wins, and a later one with the same name, such as a second method
                        // named full, is only logged.
                        if (this.cheats.ContainsKey(commandName.ToLower()))
                        {
                            Debug.Log(commandName + " already have definition!");
                        }
                        else
                        {
                            this.cheats.Add(commandName.ToLower(), methodInfo);
                        }
                    }
                }
            }
            // help maps to null; Dictionary.Add throws here if a command method named help was
            // registered above.
            this.cheats.Add("help", null);
        }

        private void addToLog(string inText)
        {
            // Inserting at index 0 keeps the newest entry on top, and the whole Text is then
            // rebuilt from the list, each entry already ending in a newline.
            this.words.Insert(0, inText + "\n");
            this.outputText.text = "";
            for (int i = 0; i < this.words.Count; i++)
            {
                this.outputText.text += this.words[i];
            }
        }

        private void OnEndEdit(string arg0)
        {
            // The line is echoed with a > prefix even when empty, but only a non-empty line is
            // run.
            this.addToLog(">" + arg0);
            if (!string.IsNullOrEmpty(arg0))
            {
                // Splitting on single spaces makes the first word the command name and the rest
                // its arguments, in order.
                string[] arg = arg0.Split(' ');
                this.commandrun(arg);
            }
        }

        private void OnValueChanged(string arg0)
        {
            if (string.IsNullOrEmpty(arg0))
            {
                return;
            }
            // Only the first word, as typed, is matched, and keys are lowercase, so a typed
            // capital letter matches no key.
            string text = this.inputField.text.Split(' ')[0];
            string cheat = text;
            string command = arg0 + "\n" + this.arrToStr(this.getStringCompare<string>((from s in this.cheats
                where s.Key.Contains(text)
                select s.Key).ToArray<string>(), (string s) => !s.Equals(cheat), (string s) => s));
            if (this.inputField.text.Contains(" "))
            {
                return;
            }
            // Each command whose key contains the typed word is listed by its method name,
            // skipping help (null) and any method whose name equals the typed word exactly; typing
            // "in" lists inc, while typing "inc" leaves inc out.
            command = this.arrToStr(this.getStringCompare<MethodInfo>((from s in this.cheats
                where s.Key.Contains(text)
                select s.Value as MethodInfo).ToArray<MethodInfo>(), (MethodInfo info) => !info.Name.Equals(cheat), (MethodInfo info) =>
                {
                    ParameterInfo[] parameters = info.GetParameters();
                    // Parameters of type string or int, and optional ones, are left out of the
                    // hint; any other parameter shows its full type name after the method name.
                    string[] props = parameters.Where((ParameterInfo parameter) => !(parameter.ParameterType == typeof(string)) && !(parameter.ParameterType == typeof(int)) && !parameter.IsOptional).Select((ParameterInfo parameter) => parameter.ParameterType.ToString()).ToArray<string>();
                    string parStr = string.Join(" ", props);

                    return info.Name + (string.IsNullOrEmpty(parStr) ? "" : (" " + parStr));
                }));
            if (this.inputField.text.Contains(" "))
            {
                return;
            }
            // The hint list replaces the shown log until the next addToLog rebuilds the log from
            // words.
            this.outputText.text = command;
        }

        private void commandrun(string[] inConsole)
        {
            // Only the command name is lowercased to match the keys; the arguments keep their
            // case.
            string text = inConsole[0].ToLower();
            // An unknown name falls through both branches, so only the echoed line appears.
            if (
                !(text == "help")
            )
            {
                // A new instance of the declaring type is created for each call, so that type
                // needs a public parameterless constructor and keeps no state between calls. The
                // remaining words become the method's parameters, in order; a parameter with no
                // word takes its default.
                if (this.cheats.ContainsKey(text))
                {
                    MethodInfo method = (MethodInfo)this.cheats[text];
                    string[] words = inConsole.Skip(1).ToArray<string>();
                    // Each word is converted with Convert.ChangeType to its parameter's type, and
                    // extra words are ignored: "dec 2" calls dec(2) and plain "dec" calls dec(1);
                    // a word that isn't a number for an int parameter makes ChangeType throw.
                    object[] args = method.GetParameters()
                        .Select((parameter, i) => i < words.Length ? Convert.ChangeType(words[i], parameter.ParameterType) : parameter.DefaultValue)
                        .ToArray();
                    method.Invoke(Activator.CreateInstance(method.ReflectedType), args);
                    return;
                }
            }
            else
            {
                this.commandHelp(inConsole.Skip(1).ToArray<string>());
                return;
            }
        }

        private void commandHelp(string[] inConsole)
        {
            // The list of every command name, one per line, help included, logged when help has no
            // argument.
            string text = this.arrToStr(this.cheats.Keys.ToArray<string>());
            string referencedType;
            try
            {
                // A missing key or the help entry's null value sends it to the catch, leaving an
                // empty type name.
                referencedType = (this.cheats[inConsole[0].ToLower()] as MethodInfo).ReflectedType.Name;
            }
            catch
            {
                // With no words after help, inConsole[0] also throws and lands here.
                referencedType = "";
            }
            // "help dec 2" logs "Era.dec 2", and an unknown name gives a leading dot, as in
            // ".foo".
            this.addToLog(string.Join(" ", inConsole).Length > 0
                          ? referencedType + "." + string.Join(" ", inConsole)
                          : text);
        }

        /// <summary>
        /// The items that pass the predicate, as text; the help entry (null) is left out.
        /// </summary>
        private string[] getStringCompare<T>(T[] inArray, Predicate<T> inPredicate, Func<T, string> inGetString)
        {
            return inArray.Where(item => item != null && inPredicate(item)).Select(inGetString).ToArray();
        }

        private string arrToStr(string[] inArr)
        {
            // ["a","b"] becomes "a\nb\n", and an empty array gives an empty string.
            string text = "";
            foreach (string str in inArr)
            {
                text = text + str + "\n";
            }
            return text;
        }

        /// <summary>
        /// These empty overrides mean the BeanMonoBehaviour versions of OnDisable and OnEnable are
        /// not run for this component.
        /// </summary>
        protected override void OnDisable()
        {
        }

        protected override void OnEnable()
        {
        }

        public CheatController()
        {
        }

        private InputField inputField;

        private List<string> words;

        /// <summary>
        /// Reassigned in Start to the input field's child named Text, replacing whatever the
        /// Inspector set.
        /// </summary>
        public Text outputText;

        /// <summary>
        /// Maps each lowercase method name to its MethodInfo, with help mapped to null; values are
        /// cast back to MethodInfo where they are used.
        /// </summary>
        private Dictionary<string, object> cheats;
    }
}

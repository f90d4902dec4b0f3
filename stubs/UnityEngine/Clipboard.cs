// Stand-in for UnityEngine.TextEditor and GUIUtility as the scripts copy with them: the system copy
// buffer is a string kept for the process.
namespace UnityEngine
{
    public class GUIUtility
    {
        internal static string systemCopyBuffer { get; set; }
    }

    public class TextEditor
    {
        public string text;

        public void SelectAll() { }

        public void Copy() => GUIUtility.systemCopyBuffer = text;
    }
}

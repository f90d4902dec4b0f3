/*
 * Plugin version constants as a number, a display string and a key.
 */
namespace GooglePlayGames
{
    public class PluginVersion
    {
        public const int VersionInt = 4102;
        public const string VersionString = "0.10.06";
        public const string VersionKey = "01006";
    }
}

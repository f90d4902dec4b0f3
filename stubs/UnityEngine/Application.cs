// Stand-in for UnityEngine.Application: the data folder ($EVOLUTION_DATA, else one under the home),
// the version, the system language from the current culture, and no network (the phone is offline).
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2,
    }

    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("EVOLUTION_DATA");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".evolution");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static string version => "1.0";

        public static void Quit() => Host.Quit();

        public static string identifier => "com.evolution.game";

        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        /// <summary>A desktop has no advertising id: false, and no callback, as Unity does where unsupported.</summary>
        public static bool RequestAdvertisingIdentifierAsync(AdvertisingIdentifierCallback delegateMethod) => false;

        public static bool isEditor => false;

        public static RuntimePlatform platform =>
            System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows) ? RuntimePlatform.WindowsPlayer
            : System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.OSX) ? RuntimePlatform.OSXPlayer
            : RuntimePlatform.LinuxPlayer;

        /// <summary>The pages the game opened (a stand-in has no browser): the last one.</summary>
        public static string openedURL { get; private set; }

        public static void OpenURL(string url)
        {
            openedURL = url;
            Debug.Log("Open URL: " + url);
        }
        public static NetworkReachability internetReachability => NetworkReachability.NotReachable;

        public static SystemLanguage systemLanguage
        {
            get
            {
                switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "ru": return SystemLanguage.Russian;
                    case "uk": return SystemLanguage.Ukrainian;
                    case "be": return SystemLanguage.Belarusian;
                    default: return SystemLanguage.English;
                }
            }
        }
    }

    public enum SystemLanguage
    {
        English = 10,
        Russian = 30,
        Ukrainian = 38,
        Belarusian = 3,
    }
}

// Stand-in for the MRGS SDK core: connection type (this machine is offline), the tracking prompt
// (answered as not allowed) and the scene load it wraps; plus the static data loader.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace games.my.mrgs
{
    public enum MRGSConnectionType
    {
        connectionNone = 0,
        connectionAllow = 1,
    }

    public static class MRGSBaseDataController
    {
        /// <summary>The static data ships with the app; the stand-in has none to read and goes straight on.</summary>
        public static void staticDataFromFile(Action onLoaded) => onLoaded();
    }
}

namespace MRGS
{
    public class MRGSCore
    {
        public static MRGSCore instance { get; } = new MRGSCore();
        public static MRGSCore se => instance;

        public bool hasConnectionType(games.my.mrgs.MRGSConnectionType type) =>
            (Application.internetReachability != NetworkReachability.NotReachable) == (type == games.my.mrgs.MRGSConnectionType.connectionAllow);

        public void requestIDFATrackingAuthorizationWithCompleteHandler(Action<int> onComplete) => onComplete(0);

        public AsyncOperation loadSceneAsync(int sceneBuildIndex) => SceneManager.LoadSceneAsync(sceneBuildIndex);

        public MRGSEventController eventController { get; } = new MRGSEventController();
    }

    public enum MRGSEventLocation
    {
        planet,
    }

    /// <summary>The events the MRGS server runs: with no server here, none runs.</summary>
    public class MRGSEventController
    {
        public bool isEvent(MRGSEventLocation location) => false;
    }
}

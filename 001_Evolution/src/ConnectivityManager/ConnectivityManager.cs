using UnityEngine;

namespace ConnectivityManager
{
    /// <summary>
    /// Следит за доступностью сети с момента запуска загрузчика.
    /// </summary>
    public class ConnectivityManager
    {
        public static ConnectivityManager instance { get; } = new ConnectivityManager();

        private NetworkReachability reachability;

        public void Initialize()
        {
            reachability = Application.internetReachability;
            Debug.Log("Connectivity: " + reachability);
        }
    }
}

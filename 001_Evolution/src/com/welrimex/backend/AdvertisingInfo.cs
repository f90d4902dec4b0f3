/*
 * Asks the platform for its advertising identifier when the runtime loads, then exposes the id,
 * the tracking flag and any error as read-only static properties. RequestCompleted becomes true
 * either in the callback or at once when the platform reports no support, so readers should check
 * it before trusting Id.
 */
using UnityEngine;

namespace com.welrimex.backend {
    public static class AdvertisingInfo
    {
        private static string _advertisingId;
        private static bool _requestRunning;

        public static string Id { get; private set; }
        public static bool TrackingEnabled { get; private set; }
        public static string ErrorMessage { get; private set; }
        public static bool RequestCompleted { get; private set; }

        [RuntimeInitializeOnLoadMethod]
        private static void RequestAdvertisingId()
        {
            // The flag stops a second request while one is pending; both exit paths clear it.
            if (_requestRunning)
                return;
            _requestRunning = true;
            bool supported = Application.RequestAdvertisingIdentifierAsync((advertisingId, trackingEnabled, errorMsg) =>
            {
                Id = _advertisingId = advertisingId;
                TrackingEnabled = trackingEnabled;
                ErrorMessage = errorMsg;
                RequestCompleted = true;
                _requestRunning = false;
            });
            // With no platform support, the error and completion are set here rather than in the
            // callback.
            if (!supported)
            {
                ErrorMessage = "No advertising id on this platform";
                RequestCompleted = true;
                _requestRunning = false;
            }
        }
    }
}

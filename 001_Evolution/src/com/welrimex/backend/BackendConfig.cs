/*
 * Holds the PlayerPrefs keys for the privacy consent state, the backend paths for policy and
 * save-data calls, the terms and privacy page links, and a table of server settings keyed by build
 * type.
 */
using com.welrimex.common;
using System.Collections.Generic;

namespace com.welrimex.backend
{
    public class BackendConfig : System.Object
    {
        public const string PRIVACY_STATE_PREFS_KEY = "com.welrimex.gdpr.state";
        public const string PRIVACY_UPDATE_TIMESTAMP_PREFS_KEY = "com.welrimex.gdpr.update_time";
        public const string BACKEND_UP_TO_DATE_PREFS_KEY = "com.welrimex.gdpr.backend_up_to_date";

        public const string ACCEPT_METHOD = "/policy/accept";
        public const string REJECT_METHOD = "/policy/reject";
        public const string STATUS_METHOD = "/policy/status";
        public const string SET_SAVEDATA = "/savedata/set";
        /// <summary>
        /// The getBy paths end in a slash so that an id can be appended directly.
        /// </summary>
        public const string GET_SAVEDATA_FB = "/savedata/getByFbId/";
        public const string GET_SAVEDATA_APPLE = "/savedata/getByAppleId/";
        public const string GET_SAVEDATA_USER_ID = "/savedata/getByUserId/";

        public const string TERMS_URL = "https://www.studio.example/terms";
        public const string PRIVACY_URL = "https://www.studio.example/privacy";

        /// <summary>
        /// Must hold QA and Release entries before the controller is built, because its constructor
        /// indexes this table.
        /// </summary>
        public static Dictionary<BuildType, ServerConfig> serverConfigs;
    }
}

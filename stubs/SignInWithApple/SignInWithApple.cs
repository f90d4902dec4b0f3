// Stand-in for the Sign in with Apple plugin's entry class (UnityEngine.SignInWithApple): the
// credential check and the login answer as StandIns.SignInSetting says; no Apple service is reached.
using System;
using StandIns;

namespace UnityEngine.SignInWithApple
{
    public class SignInWithApple
    {
        public static bool CheckIfSignInWithAppleIsSupported() => true;

        public class CallbackArgs
        {
            public UserCredentialState credentialState;
            public UserInfo userInfo;
            public Credential credential;
            public string error;
        }

        public class Credential
        {
            public string user;
        }

        internal static CallbackArgs Answer(string userId)
        {
            bool known = SignInSetting.SignedIn && (userId == null || userId == SignInSetting.LocalPlayerId);
            return new CallbackArgs
            {
                credentialState = known ? UserCredentialState.Authorized : UserCredentialState.NotFound,
                userInfo = new UserInfo { userId = known ? SignInSetting.LocalPlayerId : null },
                credential = known ? new Credential { user = SignInSetting.LocalPlayerId } : null,
                error = known ? null : "not signed in",
            };
        }
    }
}

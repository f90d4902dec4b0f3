// The one setting of the sign-in stand-ins (Social.localUser, Facebook, Sign in with Apple, Google Play
// Games): signed in as a local player with a fixed local id when EVOLUTION_SIGNED_IN is 1, else not
// signed in (the default). A test may set it.
using System;

namespace StandIns
{
    public static class SignInSetting
    {
        public const string LocalPlayerId = "local-player";

        public static bool SignedIn = Environment.GetEnvironmentVariable("EVOLUTION_SIGNED_IN") == "1";
    }
}

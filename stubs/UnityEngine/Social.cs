// Stand-in for UnityEngine.Social's local user (the platform sign-in): answers as StandIns.SignInSetting says.
using System;
using StandIns;

namespace UnityEngine
{
    public static class Social
    {
        public static SocialPlatforms.ILocalUser localUser { get; } = new SocialPlatforms.LocalUser();
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        string id { get; }
        void Authenticate(Action<bool> callback);
    }

    internal class LocalUser : ILocalUser
    {
        public bool authenticated { get; private set; }
        public string id => authenticated ? SignInSetting.LocalPlayerId : "0";

        public void Authenticate(Action<bool> callback)
        {
            // The result is StandIns.SignInSetting.SignedIn, not a platform sign-in as in Unity.
            authenticated = SignInSetting.SignedIn;
            callback(authenticated);
        }
    }
}

// Part of the Sign in with Apple plugin as the project shipped it (its enums and UserInfo), kept beside
// the plugin's stand-in (SignInWithApple.cs) so that both build in one assembly.
using System.Runtime.InteropServices;

namespace UnityEngine.SignInWithApple
{
    /// <summary>
    /// Values are explicit, so reordering the members never changes their numbers.
    /// </summary>
    public enum UserCredentialState
    {
        Revoked = 0,
        Authorized = 1,
        NotFound = 2,
    }

    public enum UserDetectionStatus
    {
        LikelyReal = 0,
        Unknown = 1,
        Unsupported = 2,
    }

    /// <summary>
    /// Sequential layout keeps fields in declared order, so reordering them changes the layout
    /// unmanaged code sees.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct UserInfo
    {
        public string userId;
        public string email;
        public string displayName;
        public string idToken;
        public string error;
        public UserDetectionStatus userDetectionStatus;
    }
}

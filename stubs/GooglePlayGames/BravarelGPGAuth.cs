// Stand-in for the Google Play Games sign-in wrapper that the loader calls: logs in as
// StandIns.SignInSetting says and keeps the tokens that the MRGS login is handed; no Google service is reached.
using System;
using StandIns;

public class BravarelGPGAuth
{
    public static BravarelGPGAuth instance { get; } = new BravarelGPGAuth();
    public static string auth_id_token;
    public static string auth_player_id;
    public static string auth_access_token;

    public void Login(Action<bool> onSuccess, Action<string> onError)
    {
        if (!SignInSetting.SignedIn)
        {
            onError("not signed in");
            return;
        }
        auth_player_id = SignInSetting.LocalPlayerId;
        auth_id_token = Guid.NewGuid().ToString("N");
        auth_access_token = Guid.NewGuid().ToString("N");
        onSuccess(true);
    }
}

// Stand-in for the Sign in with Apple manager that the loader calls: checks a stored user id and logs in,
// answering as StandIns.SignInSetting says.
using System;
using UnityEngine.SignInWithApple;

public class SignInWithAppleManager
{
    public static SignInWithAppleManager instance { get; } = new SignInWithAppleManager();

    public void CheckCredentialStatusForUserId(string userId, Action<SignInWithApple.CallbackArgs> callback) =>
        callback(SignInWithApple.Answer(userId));

    public void Login(Action<SignInWithApple.CallbackArgs> onLogin, Action<SignInWithApple.CallbackArgs> onCredentials, Action<SignInWithApple.CallbackArgs> onError)
    {
        SignInWithApple.CallbackArgs args = SignInWithApple.Answer(null);
        if (args.error != null) onError(args);
        else onLogin(args);
    }
}

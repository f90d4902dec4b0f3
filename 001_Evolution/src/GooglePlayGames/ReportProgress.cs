/*
 * Delegate type that reports progress for an id and passes a bool result to a callback.
 */
namespace GooglePlayGames
{
    using System;
    using UnityEngine.SocialPlatforms;

    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}

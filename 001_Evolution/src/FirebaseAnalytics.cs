/*
 * Carries a flag for a received dynamic link, alongside Init and link handlers with empty bodies.
 */
using System;
using UnityEngine;
using Firebase;
using Firebase.Analytics;

public class FirebaseAnalytics : MonoBehaviour
{
    [NonSerialized]
    public bool isDynamicLinkReceived;

    public void Init()
    {
    }

    private void OnDynamicLink(object sender, System.EventArgs args)
    {
    }
}

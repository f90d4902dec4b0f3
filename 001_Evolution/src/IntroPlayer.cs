/*
 * Loads scene 1 and starts the game music; while no MaxInternetIntro string is stored, it first
 * loads static data and, when a connection is allowed, asks for tracking authorization before
 * loading.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using games.my.mrgs;
using Facebook.Unity;

public class IntroPlayer : MonoBehaviour
{
    private void Start()
    {
        if(PlayerPrefs.GetString("MaxInternetIntro", "Error code") == "Error code") {
            MRGSBaseDataController.staticDataFromFile(() => {
                if(MRGS.MRGSCore.instance.hasConnectionType(games.my.mrgs.MRGSConnectionType.connectionAllow)) {
                    MRGS.MRGSCore.instance.requestIDFATrackingAuthorizationWithCompleteHandler((status) => {
                        LoadNextScene();
                        Sound.Play("GameMusic", null, isMusic: true);
                    });
                } else {
                    LoadNextScene();
                    Sound.Play("GameMusic", null, isMusic: true);
                    // Stored only on the no-connection path, so later launches skip the data load
                    // and the tracking request; after an allowed connection, both repeat.
                    PlayerPrefs.SetString("MaxInternetIntro", "No connection");
                }
            });
        } else {
            LoadNextScene();
            Sound.Play("GameMusic", null, isMusic: true);
        }
    }

    private static void LoadNextScene()
    {
        MRGS.MRGSCore.se.loadSceneAsync(1);
    }
}

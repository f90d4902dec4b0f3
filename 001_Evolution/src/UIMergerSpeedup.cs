/*
 * Finishes the running merger at once, either for gems or after a rewarded ad. Both paths take the
 * remaining time as mergerOn minus mergerDone, set to 0 when negative or NaN. They then zero
 * mergerOn, stop the glow, move the model's on and done times back by that amount and close the
 * merger. The gem path also checks for nulls and an active object, spends the price first, and
 * logs any exception instead of throwing it.
 */
using Evolution.Managers;
using UnityEngine;
using UnityEngine.UI;

public class UIMergerSpeedup : UIBaseWindow {
    /// <summary>
    /// Editable in the Inspector; Start shows it in the price text.
    /// </summary>
    public int gemPrice = 99;
    public Text gemPriceText;
    // Start is called before the first frame update
    void Start() {
        gemPriceText.text = gemPrice.ToString();
    }

    public void OnSpeedupGemsPressed() {
        try {
            var mergerController = GameController.instance.mergerController;
            if (mergerController == null || mergerController.gameObject == null) {
                Debug.LogWarning("MergerController or its GameObject is null!");
                return;
            }

            // Example: mergerOn 120 and mergerDone 45 give 75, so both model times move back by
            // 75.
            float tempTime = mergerController.mergerOn - mergerController.mergerDone;
            if (float.IsNaN(tempTime) || tempTime < 0) {
                tempTime = 0;
            }
            var mergerModel = mergerController.mergerModel;
            if (mergerModel == null) {
                Debug.LogWarning("MergerModel is null!");
                return;
            }

            if (mergerController.gameObject.activeInHierarchy) {
                // Gems are spent before any state changes, so a failed spend leaves the merger
                // untouched.
                var success = GameController.instance.SpendGems(gemPrice);
                if (!success) {
                    Debug.LogWarning("Failed to spend gems or deduct the price!");
                    return;
                }

                mergerController.mergerOn = 0;
                mergerController.StopGlow();
                mergerModel.mergerOnTime -= tempTime;
                mergerModel.mergerDoneTime -= tempTime;
                mergerController.CloseMerger();
            }
            else {
                Debug.LogWarning("MergerController GameObject is not active in hierarchy!");
            }
        }
        catch (System.Exception e) {
            Debug.LogError($"Error in OnSpeedupGemsPressed: {e.Message}");
        }
    }

    public void OnSpeedupAdPressed() {
        AdManager.instance.ShowRewardedVideo(AdExtra.SKIP_MERGE, (state) => {
            if (state == AdState.Done) {
                // Same completion as the gem path, the time left clamped to 0 as there.
                float tempTime = GameController.instance.mergerController.mergerOn - GameController.instance.mergerController.mergerDone;
                if (float.IsNaN(tempTime) || tempTime < 0) {
                    tempTime = 0;
                }
                GameController.instance.mergerController.mergerOn = 0;
                GameController.instance.mergerController.StopGlow();
                GameController.instance.mergerController.mergerModel.mergerOnTime -= tempTime;
                GameController.instance.mergerController.mergerModel.mergerDoneTime -= tempTime;
                GameController.instance.mergerController.CloseMerger();
            }
        });
    }
}

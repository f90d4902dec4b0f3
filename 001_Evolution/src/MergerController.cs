/*
 * Runs the merger on a timer. Run sets the duration and turns on the object and its glow. Update
 * then adds up frame time until the duration is reached, and finally turns off the glow and
 * deactivates the object. mergerLevel reads and writes the saved upgrade struct directly.
 */
using UnityEngine;

/// <summary>
/// Мерджер: включён, пока идёт его прогон (mergerOn секунд, прошло mergerDone), затем закрывается.
/// Его уровень (улучшение за кристаллы) поднимает уровень яиц, которые он выбрасывает.
/// </summary>
public class MergerController : MonoBehaviour
{
    public class MergerModel
    {
        public float mergerOnTime;
        public float mergerDoneTime;
    }

    public int maxMergerLevel = 10;

    public int mergerLevel { get => EvolutionController.levels.merger; set => EvolutionController.levels.merger = value; }

    public float mergerOn;
    public float mergerDone;
    public MergerModel mergerModel = new MergerModel();
    public GameObject glow;

    public void Run(float inSeconds)
    {
        mergerOn = inSeconds;
        mergerDone = 0f;
        mergerModel.mergerOnTime = Time.time;
        // Stores absolute times from Time.time. For example, Run(5) at time 10 stores 10 and 15.
        // Update counts with mergerDone and does not read these.
        mergerModel.mergerDoneTime = Time.time + inSeconds;
        gameObject.SetActive(true);
        glow.SetActive(true);
    }

    private void Update()
    {
        // Zero means no run is active, so frames after the end are ignored until Run starts a new
        // one.
        if (mergerOn <= 0f)
            return;
        mergerDone += Time.deltaTime;
        if (mergerDone >= mergerOn)
        {
            // Clearing the duration first stops this block from running again on a later frame.
            mergerOn = 0f;
            StopGlow();
            CloseMerger();
        }
    }

    public void StopGlow()
    {
        glow.SetActive(false);
    }

    public void CloseMerger()
    {
        mergerDone = 0f;
        gameObject.SetActive(false);
    }
}

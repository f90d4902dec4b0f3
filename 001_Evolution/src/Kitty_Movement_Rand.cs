/*
 * Once StartRandMove is called, the object drifts toward a random nearby point and picks a new
 * point every two to four seconds.
 */
using UnityEngine;

/// <summary>
/// Котёнок гуляет: после StartRandMove каждые несколько секунд идёт к случайной точке рядом.
/// </summary>
public class Kitty_Movement_Rand : MonoBehaviour
{
    private bool isMoving;
    private Vector3 target;
    private float moveTime;

    public void StartRandMove()
    {
        isMoving = true;
        // Starting at the current position avoids a jump. moveTime is 0 at first, so the first
        // Update picks a real target.
        target = transform.position;
    }

    private void Update()
    {
        if (!isMoving)
            return;
        moveTime -= Time.deltaTime;
        if (moveTime <= 0f)
        {
            moveTime = Random.Range(2f, 4f);
            target = transform.position + new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0f);
        }
        // Each frame closes a deltaTime share of the gap, easing in: at 60 fps about 1/60 of the
        // remaining distance.
        transform.position = transform.position + (target - transform.position) * Time.deltaTime;
    }
}

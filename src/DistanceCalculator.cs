/*
 * Adds the distance moved since the last physics step, times 8.1, to the stored Distance total;
 * moving 0.5 units adds 4.05.
 */
using UnityEngine;

public class DistanceCalculator : MonoBehaviour
{
    Vector3 lastPosition;

    private float distanceTravelled;

    void Start()
    {
        lastPosition = transform.position;
    }

    void FixedUpdate()
    {
        distanceTravelled += Vector3.Distance(transform.position, lastPosition);

        PlayerPrefs.SetFloat("Distance", PlayerPrefs.GetFloat("Distance") + distanceTravelled * 8.1f);
        distanceTravelled = 0;

        lastPosition = transform.position;
    }
}

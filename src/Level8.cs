/*
 * Animates one level's hazards and a physics-triggered bridge from FixedUpdate. The balyoz spins
 * about y while walking a loop of four waypoints, with the current index kept in the BalyozMove
 * key. The bridge tilts up once the pushed cube crosses an x threshold, which is recorded in
 * Level8Bridge. Start resets both keys because PlayerPrefs values persist across scenes and
 * sessions.
 */
using UnityEngine;

public class Level8 : MonoBehaviour
{
    public GameObject pushingCube;
    public GameObject bridge;
    public GameObject balyoz;
    void Start()
    {
        PlayerPrefs.SetInt("Level8Bridge", 0);
        PlayerPrefs.SetInt("BalyozMove", 1);
    }
    void FixedUpdate()
    {
        balyoz.transform.Rotate(new Vector3(0, 25, 0) * Time.fixedDeltaTime);
        // Once the cube is pushed past x = -13.53 it is made kinematic so physics no longer moves
        // it, and the bridge flag is raised. This repeats every step while the cube stays there.
        if (pushingCube.transform.position.x <= -13.53f)
        {
            pushingCube.GetComponent<Rigidbody>().isKinematic = true;
            PlayerPrefs.SetInt("Level8Bridge", 1);
        }
        if (PlayerPrefs.GetInt("Level8Bridge") == 1)
        {
            // rotation.x is the quaternion component, not an angle in degrees. The bridge turns at
            // 10 degrees per second about x until that component stops being negative.
            if (bridge.transform.rotation.x < 0)
            {
                bridge.transform.Rotate(new Vector3(10f, 0, 0) * Time.fixedDeltaTime);
            }
        }
        if (PlayerPrefs.GetInt("BalyozMove") == 1)
        {
            // Waypoints cycle 1→2→3→4→1 in the xz plane and keep the current height. The first
            // leg, from (12.08, 69.56) to (14.1, 67.33), is about 3.0 units long, roughly 4.3
            // seconds at 0.7 units per second.
            balyoz.transform.position = Vector3.MoveTowards(balyoz.transform.position, new Vector3(12.08f, balyoz.transform.position.y, 69.56f), 0.7f * Time.fixedDeltaTime);
            if (balyoz.transform.position.x == 12.080f)
            {
                if (balyoz.transform.position.z == 69.56f)
                {
                    PlayerPrefs.SetInt("BalyozMove", 2);
                }
            }
        }
        if (PlayerPrefs.GetInt("BalyozMove") == 2)
        {
            balyoz.transform.position = Vector3.MoveTowards(balyoz.transform.position, new Vector3(14.1f, balyoz.transform.position.y, 67.33f), 0.7f * Time.fixedDeltaTime);
            if (balyoz.transform.position.x == 14.1f)
            {
                if (balyoz.transform.position.z == 67.33f)
                {
                    PlayerPrefs.SetInt("BalyozMove", 3);
                }
            }
        }
        if (PlayerPrefs.GetInt("BalyozMove") == 3)
        {
            balyoz.transform.position = Vector3.MoveTowards(balyoz.transform.position, new Vector3(16.23f, balyoz.transform.position.y, 69.56f), 0.7f * Time.fixedDeltaTime);
            if (balyoz.transform.position.x == 16.23f)
            {
                if (balyoz.transform.position.z == 69.56f)
                {
                    PlayerPrefs.SetInt("BalyozMove", 4);
                }
            }
        }
        if (PlayerPrefs.GetInt("BalyozMove") == 4)
        {
            balyoz.transform.position = Vector3.MoveTowards(balyoz.transform.position, new Vector3(14.1f, balyoz.transform.position.y, 71.519f), 0.7f * Time.fixedDeltaTime);
            if (balyoz.transform.position.x == 14.1f)
            {
                if (balyoz.transform.position.z == 71.519f)
                {
                    PlayerPrefs.SetInt("BalyozMove", 1);
                }
            }
        }
    }
}

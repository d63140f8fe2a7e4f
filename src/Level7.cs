/*
 * Drives the scripted obstacles of one level from FixedUpdate, using PlayerPrefs keys as the state
 * shared with other scripts. The tunnel spins without stopping, and the two bridges swing back and
 * forth, changing direction through the Level7Bridge key. A separate sequence keyed by barrierON
 * waits until Move's Transporter trigger sets it to 1. It then raises the barrier, carries the
 * teleport and ball along z, x and y in turn, and finally lifts the barrier away and hides the
 * cubes. Each stage moves with Vector3.MoveTowards and advances when the exact target coordinate
 * is reached.
 */
using UnityEngine;

public class Level7 : MonoBehaviour
{
    public GameObject bridge;
    public GameObject bridge2;
    public GameObject barrier;
    public GameObject teleport;
    public GameObject ball;
    public GameObject cube;
    public GameObject cube2;
    public GameObject cube3;
    public GameObject cube4;
    public GameObject Tunnel;
    public Quaternion Rotation;
    public void Start()
    {
        // The value 8 matches none of the barrierON stages, so the sequence waits until Move sets
        // it to 1. Level7Bridge 1 starts the bridges on their negative swing.
        PlayerPrefs.SetInt("tpON", 3);
        PlayerPrefs.SetInt("barrierON", 8);
        PlayerPrefs.SetInt("Level7Bridge", 1);
        barrier.SetActive(false);
        cube.SetActive(false);
        cube2.SetActive(false);
        cube3.SetActive(false);
        cube4.SetActive(false);
    }

    public void FixedUpdate()
    {
        // At 36 degrees per second about z, the tunnel makes one full turn every 10 seconds.
        Tunnel.transform.Rotate(new Vector3(0, 0, 36) * Time.fixedDeltaTime);
        if (PlayerPrefs.GetInt("Level7Bridge") == 1)
        {
            bridge.transform.Rotate(new Vector3(0, 0, -3) * Time.fixedDeltaTime);
            bridge2.transform.Rotate(new Vector3(0, 0, -3) * Time.fixedDeltaTime);
            // eulerAngles.z is reported in the range 0 to 360, so swinging down from 0 wraps to
            // 359 and counts down. The 320–325 window is where the swing turns back, about 35
            // degrees or 11.7 seconds at 3 degrees per second.
            if (bridge.transform.eulerAngles.z < 325)
            {
                if (bridge.transform.eulerAngles.z > 320)
                {
                    PlayerPrefs.SetInt("Level7Bridge", 0);
                }
            }
        }
        // These are separate ifs rather than else, so a state set just above is acted on in the
        // same physics step.
        if (PlayerPrefs.GetInt("Level7Bridge") == 0)
        {
            bridge.transform.Rotate(new Vector3(0, 0, 3) * Time.fixedDeltaTime);
            bridge2.transform.Rotate(new Vector3(0, 0, 3) * Time.fixedDeltaTime);
            // The return swing climbs past 360 back to 0 and flips again inside the 0–5 window.
            if (bridge.transform.eulerAngles.z < 5)
            {
                if (bridge.transform.eulerAngles.z > 0)
                {
                    PlayerPrefs.SetInt("Level7Bridge", 1);
                }
            }
        }
        if (PlayerPrefs.GetInt("barrierON") == 1)
        {
            // MoveTowards returns exactly the target once the remaining distance fits in one step,
            // which is what lets the equality checks in each stage succeed.
            barrier.transform.position = Vector3.MoveTowards(barrier.transform.position, new Vector3(barrier.transform.position.x, 3.28f, barrier.transform.position.z), 1 * Time.fixedDeltaTime);
            if (barrier.transform.position.y == 3.28f)
            {
                PlayerPrefs.SetInt("barrierON", 0);
            }

        }
        if (PlayerPrefs.GetInt("barrierON") == 0)
        {
            // The ball moves in step with the teleport at 3 units per second; only the teleport's
            // arrival is tested.
            teleport.transform.position = Vector3.MoveTowards(teleport.transform.position, new Vector3(teleport.transform.position.x, teleport.transform.position.y, 50f), 3 * Time.fixedDeltaTime);
            ball.transform.position = Vector3.MoveTowards(ball.transform.position, new Vector3(ball.transform.position.x, ball.transform.position.y, 50f), 3 * Time.fixedDeltaTime);
            if (teleport.transform.position.z == 50f)
            {
                PlayerPrefs.SetInt("barrierON", 2);
                // The four cubes hidden in Start appear once the teleport reaches z = 50 and stay
                // visible through stages 2 and 3.
                cube.SetActive(true);
                cube2.SetActive(true);
                cube3.SetActive(true);
                cube4.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("barrierON") == 2)
        {
            teleport.transform.position = Vector3.MoveTowards(teleport.transform.position, new Vector3(20f, teleport.transform.position.y, teleport.transform.position.z), 3 * Time.fixedDeltaTime);
            ball.transform.position = Vector3.MoveTowards(ball.transform.position, new Vector3(20f, ball.transform.position.y, ball.transform.position.z), 3 * Time.fixedDeltaTime);
            if (teleport.transform.position.x == 20f)
            {
                PlayerPrefs.SetInt("barrierON", 3);
            }
        }
        if (PlayerPrefs.GetInt("barrierON") == 3)
        {
            teleport.transform.position = Vector3.MoveTowards(teleport.transform.position, new Vector3(teleport.transform.position.x, 17.9f, teleport.transform.position.z), 3 * Time.fixedDeltaTime);
            ball.transform.position = Vector3.MoveTowards(ball.transform.position, new Vector3(ball.transform.position.x, 17.9f, ball.transform.position.z), 3 * Time.fixedDeltaTime);
            if (teleport.transform.position.y == 17.9f)
            {
                PlayerPrefs.SetInt("barrierON", -1);
            }
        }
        else if (PlayerPrefs.GetInt("barrierON") == -1)
        {
            // This stage is reached only through the else after stage 3, so the -1 stage starts on
            // the next physics step. Once the barrier reaches y = 20.9 it is hidden, tpON returns
            // to 0 and the cubes are hidden again; barrierON then stays -1.
            barrier.transform.position = Vector3.MoveTowards(barrier.transform.position, new Vector3(barrier.transform.position.x, 20.9f, barrier.transform.position.z), 1 * Time.fixedDeltaTime);
            if (barrier.transform.position.y == 20.9f)
            {
                barrier.SetActive(false);
                PlayerPrefs.SetInt("tpON", 0);
                cube.SetActive(false);
                cube2.SetActive(false);
                cube3.SetActive(false);
                cube4.SetActive(false);
            }
        }
    }
}

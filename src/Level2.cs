/*
 * Drives a lift up and down and another object back and forth. Each is a two-state shuttle whose
 * direction is a PlayerPrefs int that Start resets to 0. The lift falls at 1 unit per second to y
 * -6, then rises to y 2, so each 8-unit leg takes about 8 seconds.
 */
using UnityEngine;

public class Level2 : MonoBehaviour
{
    public GameObject lift, leftright; // Hareket ettireceğimiz Objemiz - Game Object we will move

    void Start()
    {
        PlayerPrefs.SetInt("Level2up", 0);
        PlayerPrefs.SetInt("Level2up2", 0);
     
        PlayerPrefs.SetInt("Level2Leftright", 0);
    }

    void FixedUpdate()
    {
        if (PlayerPrefs.GetInt("Level2up") == 1)
        {
            lift.transform.Translate(Vector3.up * Time.fixedDeltaTime);

            if (lift.transform.position.y >= 2)
            {
                PlayerPrefs.SetInt("Level2up", 0);
            }
        }
        if (PlayerPrefs.GetInt("Level2up") == 0)
        {
            // Both blocks are plain ifs, so on a flip step the lift moves both ways and ends where
            // it was.
            lift.transform.Translate(Vector3.down * Time.fixedDeltaTime);

            if (lift.transform.position.y <= -6)
            {
                PlayerPrefs.SetInt("Level2up", 1);
            }
        }

        if (PlayerPrefs.GetInt("Level2Leftright") == 1)
        {
            // Translate moves along local axes but the bounds test world z. The loop therefore
            // needs local right to lower world z and local left to raise it between 70.5 and 80.
            leftright.transform.Translate(Vector3.right * Time.fixedDeltaTime);


            if (leftright.transform.position.z <= 70.5)
            {
                PlayerPrefs.SetInt("Level2Leftright", 0);
            }
        }
        if (PlayerPrefs.GetInt("Level2Leftright") == 0)
        {
            leftright.transform.Translate(Vector3.left * Time.fixedDeltaTime);
            if (leftright.transform.position.z >= 80)
            {
                PlayerPrefs.SetInt("Level2Leftright", 1);
            }
        }

    }
}

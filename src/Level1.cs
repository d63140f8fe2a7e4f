/*
 * Moves two platforms back and forth along x and a lift along y at one unit per second, with the
 * direction flags kept in PlayerPrefs and reset to 0 at start.
 */
using UnityEngine;

public class Level1 : MonoBehaviour
{

    public GameObject leftright;
    public GameObject leftright2;
    public GameObject lift;
    public GameObject ball;

    // Start is called before the first frame update
    void Start()
    {
        PlayerPrefs.SetInt("Level1Leftright", 0);

        PlayerPrefs.SetInt("Level1up", 0);
    
    }


    void FixedUpdate()
    {
        // Both platforms share the Level1Leftright flag in opposite directions, and the checks run
        // in order, so a flip in one block lets the next block move in the same step.
        if (PlayerPrefs.GetInt("Level1Leftright") == 1)
        {
            // Inside FixedUpdate Time.deltaTime equals the fixed step; Translate moves along local
            // axes while the limits test world x between -24.4 and -12.
            leftright.transform.Translate(Vector3.right * Time.deltaTime);
            if (leftright.transform.position.x >= -12f)
            {
                PlayerPrefs.SetInt("Level1Leftright", 0);
            }

        }
        if (PlayerPrefs.GetInt("Level1Leftright") == 0)
        {
            leftright.transform.Translate(Vector3.left * Time.deltaTime);
            if (leftright.transform.position.x <= -24.4f)
            {
                PlayerPrefs.SetInt("Level1Leftright", 1);
            }
        }

        if (PlayerPrefs.GetInt("Level1Leftright") == 1)
        {
            leftright2.transform.Translate(Vector3.left * Time.deltaTime);
            if (leftright2.transform.position.x <= -24.4f)
            {
                PlayerPrefs.SetInt("Level1Leftright", 0);
            }

        }
        if (PlayerPrefs.GetInt("Level1Leftright") == 0)
        {
            leftright2.transform.Translate(Vector3.right * Time.deltaTime);
            if (leftright2.transform.position.x >= -12f)
            {
                PlayerPrefs.SetInt("Level1Leftright", 1);
            }
        }
        
            // The lift spans y -1.7 to 7.7, about 9.4 seconds each way.
            if (PlayerPrefs.GetInt("Level1up") == 1)
        {
            lift.transform.Translate(Vector3.up * Time.fixedDeltaTime);
            if(lift.transform.position.y >= 7.7f)
            {
                PlayerPrefs.SetInt("Level1up", 0);
            }
        }

        if (PlayerPrefs.GetInt("Level1up") == 0)
        {
            lift.transform.Translate(Vector3.down * Time.fixedDeltaTime);
            if (lift.transform.position.y <= -1.7)
            {
                PlayerPrefs.SetInt("Level1up", 1);
            }
        }
    }

}

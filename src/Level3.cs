/*
 * Turns two objects in opposite directions about y and slides four others back and forth in
 * alternating pairs. The slide direction is the PlayerPrefs int "Level3kayan", which nothing here
 * resets, so a missing key reads as 0 and play starts in the second branch.
 */
using UnityEngine;

public class Level3 : MonoBehaviour
{

    public GameObject Three60, Three60_2;
    public GameObject kayan1, kayan2, kayan3, kayan4;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime gives the fixed step, so this turns at 40 degrees per
        // second.
        Three60.transform.Rotate(new Vector3(0, 20, 0) * Time.deltaTime*2);
        Three60_2.transform.Rotate(new Vector3(0, -20, 0) * Time.deltaTime*2);

        if (PlayerPrefs.GetInt("Level3kayan") == 1)
        {
            kayan1.transform.Translate(Vector3.right * Time.deltaTime * 1.35f);
            kayan2.transform.Translate(Vector3.left * Time.deltaTime * 1.35f);
            kayan3.transform.Translate(Vector3.right * Time.deltaTime * 1.35f);
            kayan4.transform.Translate(Vector3.left * Time.deltaTime * 1.35f);
            // Only kayan1 is tested. World x runs between -12 and -20, so each 8-unit leg takes
            // about 5.9 seconds at 1.35 units per second.
            if (kayan1.transform.position.x <= -20)
            {
                PlayerPrefs.SetInt("Level3kayan",0);
            }
        }
        else if (PlayerPrefs.GetInt("Level3kayan") == 0)
        {
            kayan1.transform.Translate(Vector3.left * Time.deltaTime * 1.35f);
            kayan2.transform.Translate(Vector3.right * Time.deltaTime * 1.35f);
            kayan3.transform.Translate(Vector3.left * Time.deltaTime * 1.35f);
            kayan4.transform.Translate(Vector3.right * Time.deltaTime * 1.35f);
            if (kayan1.transform.position.x >= -12)
            {
                PlayerPrefs.SetInt("Level3kayan",1);
            }
        }
    }
}

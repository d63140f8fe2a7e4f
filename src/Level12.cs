using UnityEngine;

public class Level12 : MonoBehaviour
{
    public GameObject RightHammer1, RightHammer2, RightHammer3, LeftHammer, LeftHammer2, LeftHammer3;
    /// <summary>
    /// Balyozlar is not read by this script.
    /// </summary>
    public GameObject[] Balyozlar;
    // Start is called before the first frame update
    void Start()
    {
        // The left and right sets start in opposite phases: L swings down first while R swings up.
        PlayerPrefs.SetInt("Level12HammersL", 2);
        PlayerPrefs.SetInt("Level12HammersR", 1);

    }

    void FixedUpdate()
    {
        // Flag 1 lowers euler x. Unity reports eulerAngles in the range 0 to 360, so the swing
        // wraps from just above 0 to 359 and down to 320.
        if (PlayerPrefs.GetInt("Level12HammersR") == 1) //yukarı
        {
            RightHammer1.transform.Rotate(new Vector3(-25, 0, 0) * Time.fixedDeltaTime);
            RightHammer2.transform.Rotate(new Vector3(-25, 0, 0) * Time.fixedDeltaTime);
            RightHammer3.transform.Rotate(new Vector3(-25, 0, 0) * Time.fixedDeltaTime);

            // Only the first hammer of each set is checked, and the other two follow it in
            // lockstep. The 315 to 320 window is 5 degrees wide, about 10 steps, so the test cannot
            // be skipped over.
            if (RightHammer1.transform.eulerAngles.x <= 320 && RightHammer1.transform.eulerAngles.x > 315)
            {
                PlayerPrefs.SetInt("Level12HammersR", 2);
            }
        }
        // This is a separate if, so on the flipping step the hammer immediately turns back 0.5
        // degrees.
        if (PlayerPrefs.GetInt("Level12HammersR") == 2) //aşağı
        {
            RightHammer1.transform.Rotate(new Vector3(25, 0, 0) * Time.fixedDeltaTime);
            RightHammer2.transform.Rotate(new Vector3(25, 0, 0) * Time.fixedDeltaTime);
            RightHammer3.transform.Rotate(new Vector3(25, 0, 0) * Time.fixedDeltaTime);
            // The 0 to 10 window is wider than one 0.5 degree step. The two windows bound a swing
            // of roughly 40 degrees, from 320 up to 0.
            if (RightHammer1.transform.eulerAngles.x >= 0 && RightHammer1.transform.eulerAngles.x < 10)
            {
                PlayerPrefs.SetInt("Level12HammersR", 1);
            }
        }




        if (PlayerPrefs.GetInt("Level12HammersL") == 1) //yukarı
        {
            LeftHammer.transform.Rotate(new Vector3(-25, 0, 0) * Time.fixedDeltaTime);
            LeftHammer2.transform.Rotate(new Vector3(-25, 0, 0) * Time.fixedDeltaTime);
            LeftHammer3.transform.Rotate(new Vector3(-25, 0, 0) * Time.fixedDeltaTime);
            // The left set uses the same limits as the right, so both swing through the same arc.
            if (LeftHammer.transform.eulerAngles.x <= 320 && LeftHammer.transform.eulerAngles.x > 315)
            {
                PlayerPrefs.SetInt("Level12HammersL", 2);
            }
        }
        if (PlayerPrefs.GetInt("Level12HammersL") == 2) //aşağı
        {
            LeftHammer.transform.Rotate(new Vector3(25, 0, 0) * Time.fixedDeltaTime);
            LeftHammer2.transform.Rotate(new Vector3(25, 0, 0) * Time.fixedDeltaTime);
            LeftHammer3.transform.Rotate(new Vector3(25, 0, 0) * Time.fixedDeltaTime);
            if (LeftHammer.transform.eulerAngles.x >= 0 && LeftHammer.transform.eulerAngles.x < 10)
            {
                PlayerPrefs.SetInt("Level12HammersL", 1);
            }
        }


       



    }
}

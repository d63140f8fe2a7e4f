/*
 * Rotates the level's hazards each physics step and slides two of them back and forth along x.
 * balyoz3 shuttles between x 18 and 28 while balyoz4 moves the opposite way between 40 and 30. The
 * Level9Balyoz key, set to 1 at start, holds which leg they are on.
 */
using UnityEngine;


public class Level9 : MonoBehaviour
{
    public GameObject balyoz;
    public GameObject balyoz2;
    public GameObject balyoz3;
    public GameObject balyoz4;
    public GameObject Three60;
    public GameObject Three60_2;

    void Start()
    {
        PlayerPrefs.SetInt("Level9Balyoz", 1);
    }
    void FixedUpdate()
    {
        balyoz.transform.Rotate(new Vector3(0, 25, 0) * Time.fixedDeltaTime);
        balyoz2.transform.Rotate(new Vector3(0, 25, 0) * Time.fixedDeltaTime);
        // Inside FixedUpdate, Time.deltaTime equals fixedDeltaTime, so these two turn at 15 × 1.3
        // = 19.5 degrees per second, in opposite directions.
        Three60.transform.Rotate(new Vector3(0, 15, 0) * 1.3f * Time.deltaTime);
        Three60_2.transform.Rotate(new Vector3(0, -15, 0) * 1.3f * Time.deltaTime);
        balyoz3.transform.Rotate(new Vector3(0, 25, 0) * Time.fixedDeltaTime);
        balyoz4.transform.Rotate(new Vector3(0, 25, 0) * Time.fixedDeltaTime);
        if (PlayerPrefs.GetInt("Level9Balyoz") == 1)
        {
            balyoz3.transform.position = Vector3.MoveTowards(balyoz3.transform.position, new Vector3(28.0f, balyoz3.transform.position.y, balyoz3.transform.position.z), 1.2f * Time.fixedDeltaTime);
            balyoz4.transform.position = Vector3.MoveTowards(balyoz4.transform.position, new Vector3(30f, balyoz4.transform.position.y, balyoz4.transform.position.z), 1.2f * Time.fixedDeltaTime);
            // Only balyoz3's arrival flips the leg; balyoz4 is sent toward its other end at that
            // moment wherever it is. Each 10-unit leg takes about 8.3 seconds at 1.2 units per
            // second.
            if (balyoz3.transform.position.x == 28f)
            {
                PlayerPrefs.SetInt("Level9Balyoz", 0);
            }
        }
        if (PlayerPrefs.GetInt("Level9Balyoz") == 0)
        {
            balyoz3.transform.position = Vector3.MoveTowards(balyoz3.transform.position, new Vector3(18f, balyoz3.transform.position.y, balyoz3.transform.position.z), 1.2f * Time.fixedDeltaTime);
            balyoz4.transform.position = Vector3.MoveTowards(balyoz4.transform.position, new Vector3(40f, balyoz4.transform.position.y, balyoz4.transform.position.z), 1.2f * Time.fixedDeltaTime);
            if (balyoz3.transform.position.x == 18f)
            {
                PlayerPrefs.SetInt("Level9Balyoz", 1);
            }
        }
    }
}

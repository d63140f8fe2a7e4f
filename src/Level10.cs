/*
 * Shuttles three boxes along world z while spinning two objects about y, stepped each FixedUpdate.
 * The PlayerPrefs int "Level10Box", set to 1 in Start, holds the direction: with 1, box and box_3
 * head for z 13.487 and box_2 for 15.987; with 0 the targets swap.
 */
using UnityEngine;

public class Level10 : MonoBehaviour
{

    public GameObject box , box_2 , box_3, balyoz , balyoz_2;
    // Start is called before the first frame update
    void Start()
    {
        PlayerPrefs.SetInt("Level10Box", 1);
    }
    void FixedUpdate()
    {
        // Scaling by the fixed step length makes this 25 degrees per second about y.
        balyoz.transform.Rotate(new Vector3(0, 25, 0) * Time.fixedDeltaTime);
        balyoz_2.transform.Rotate(new Vector3(0, 25, 0) * Time.fixedDeltaTime);
        if (PlayerPrefs.GetInt("Level10Box") ==1)
        {
            // MoveTowards returns the target exactly once it is within one step, so the exact
            // float test below can become true. At 1 unit per second the 2.5-unit span takes 2.5
            // seconds.
            box.transform.position = Vector3.MoveTowards(box.transform.position, new Vector3(box.transform.position.x, box.transform.position.y, 13.487f), 1 * Time.fixedDeltaTime);
            box_2.transform.position = Vector3.MoveTowards(box_2.transform.position, new Vector3(box_2.transform.position.x, box_2.transform.position.y, 15.987f), 1 * Time.fixedDeltaTime);
            box_3.transform.position = Vector3.MoveTowards(box_3.transform.position, new Vector3(box_3.transform.position.x, box_3.transform.position.y, 13.487f), 1 * Time.fixedDeltaTime);

            // Only box is tested, so box_2 and box_3 stay in step only if they start at matching
            // ends.
            if ( box.transform.position.z == 13.487f )
            {
                PlayerPrefs.SetInt("Level10Box",0);
            }
        }
        // This is a plain if, so on the step where the flag turns 0 the boxes also move back in
        // that same step.
        if (PlayerPrefs.GetInt("Level10Box") == 0)
        {
            box.transform.position = Vector3.MoveTowards(box.transform.position, new Vector3(box.transform.position.x, box.transform.position.y, 15.987f), 1 * Time.fixedDeltaTime);
            box_2.transform.position = Vector3.MoveTowards(box_2.transform.position, new Vector3(box_2.transform.position.x, box_2.transform.position.y, 13.487f), 1 * Time.fixedDeltaTime);
            box_3.transform.position = Vector3.MoveTowards(box_3.transform.position, new Vector3(box_3.transform.position.x, box_3.transform.position.y, 15.987f), 1 * Time.fixedDeltaTime);
            if (box.transform.position.z == 15.987f)
            {
                PlayerPrefs.SetInt("Level10Box", 1);
            }
        }

    }
}

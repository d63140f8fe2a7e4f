/*
 * Drives a bridge, five hammers and three side-by-side pieces each fixed step. The bridge tilts
 * about x only while the PlayerPrefs flag "Bridge" equals 1, a key this class reads but never
 * writes. Four hammers shuttle in z as two opposing pairs, and a row of three pieces shuttles in
 * x. Each loop keeps its direction in a PlayerPrefs int that Start resets. balyoz3 only spins.
 */
using UnityEngine;

public class Level5 : MonoBehaviour
{
    public GameObject bridge,balyoz,balyoz2, balyoz3, balyoz4, balyoz5 , yanyana, yanyana2, yanyana3;

    // Start is called before the first frame update
    void Start()
    {
        PlayerPrefs.SetInt("Level5Balyoz", 1);
        PlayerPrefs.SetInt("Level5DikenUP", 0);
        PlayerPrefs.SetInt("Level5DikenUP2", 0);

        PlayerPrefs.SetInt("Level5Yanyana", 1);

    }

    void FixedUpdate()
    {
        // rotation.x is the quaternion's x component, not an Euler angle. The tilt of 35 degrees
        // per second goes on until that component is no longer negative, and it never resumes
        // here.
        if (bridge.transform.rotation.x < 0 && PlayerPrefs.GetInt("Bridge") == 1) // eğer yıldız alındıysa çalışsın // if the star is picked up it will run
        {
            bridge.transform.Rotate(new Vector3(35, 0, 0) * Time.fixedDeltaTime);
        }


        balyoz.transform.Rotate(new Vector3(0, 15, 0) * Time.fixedDeltaTime);
        balyoz2.transform.Rotate(new Vector3(0, 15, 0) * Time.fixedDeltaTime);
        balyoz3.transform.Rotate(new Vector3(0, 15, 0) * Time.fixedDeltaTime);
        balyoz4.transform.Rotate(new Vector3(0, 15, 0) * Time.fixedDeltaTime);
        balyoz5.transform.Rotate(new Vector3(0, 15, 0) * Time.fixedDeltaTime);
        if (PlayerPrefs.GetInt("Level5Balyoz") == 1) //yukarı
        {
            // Targets are full positions, so each hammer is also pulled onto its fixed x and y.
            // balyoz and balyoz5 head to z 65.48 while balyoz2 and balyoz4 head to 61.48, a 4-unit
            // leg of 4 seconds.
            balyoz.transform.position = Vector3.MoveTowards(balyoz.transform.position, new Vector3(-21.35f, 5.472f, 65.48f), 1 * Time.fixedDeltaTime);
            balyoz2.transform.position = Vector3.MoveTowards(balyoz2.transform.position, new Vector3(-25.35f, 5.472f, 61.48f), 1 * Time.fixedDeltaTime);

            balyoz4.transform.position = Vector3.MoveTowards(balyoz4.transform.position, new Vector3(-33.35f, 5.472f, 61.48f), 1 * Time.fixedDeltaTime);
            balyoz5.transform.position = Vector3.MoveTowards(balyoz5.transform.position, new Vector3(-37.35f, 5.472f, 65.48f), 1 * Time.fixedDeltaTime);

            // Exact equality works because MoveTowards snaps to the target once within one step.
            // Only balyoz is tested, and the others follow its timing.
            if (balyoz.transform.position.z == 65.48f)
            {
                PlayerPrefs.SetInt("Level5Balyoz", 0);
            }
        }
        // This is a plain if, so on the step the flag becomes 0 the hammers already move back.
        if (PlayerPrefs.GetInt("Level5Balyoz") == 0) //aşağı
        {
            balyoz.transform.position = Vector3.MoveTowards(balyoz.transform.position, new Vector3(-21.35f, 5.472f, 61.48f), 1 * Time.fixedDeltaTime);
            balyoz2.transform.position = Vector3.MoveTowards(balyoz2.transform.position, new Vector3(-25.35f, 5.472f, 65.48f), 1 * Time.fixedDeltaTime);

            balyoz4.transform.position = Vector3.MoveTowards(balyoz4.transform.position, new Vector3(-33.35f, 5.472f, 65.48f), 1 * Time.fixedDeltaTime);
            balyoz5.transform.position = Vector3.MoveTowards(balyoz5.transform.position, new Vector3(-37.35f, 5.472f, 61.48f), 1 * Time.fixedDeltaTime);

            if (balyoz.transform.position.z == 61.48f)
            {
                PlayerPrefs.SetInt("Level5Balyoz", 1);
            }
        }

        if (PlayerPrefs.GetInt("Level5Yanyana") == 1)
        {
            // yanyana and yanyana3 head to x -42 while yanyana2 heads to -49. The 7-unit span at
            // 1.35 units per second takes about 5.2 seconds.
            yanyana.transform.position = Vector3.MoveTowards(yanyana.transform.position, new Vector3(-42f, 4.04f, 72.71f), 1.35f *Time.fixedDeltaTime);
            yanyana2.transform.position = Vector3.MoveTowards(yanyana2.transform.position, new Vector3(-49f, 4.04f, 74.98f), 1.35f * Time.fixedDeltaTime);
            yanyana3.transform.position = Vector3.MoveTowards(yanyana3.transform.position, new Vector3(-42f, 4.04f, 77.25f), 1.35f * Time.fixedDeltaTime);

            if (yanyana.transform.position.x == -42f)
            {
                PlayerPrefs.SetInt("Level5Yanyana", 0);
            }
        }
        if (PlayerPrefs.GetInt("Level5Yanyana") == 0)
        {
            yanyana.transform.position = Vector3.MoveTowards(yanyana.transform.position, new Vector3(-49f, 4.04f, 72.71f), 1.35f * Time.fixedDeltaTime);
            yanyana2.transform.position = Vector3.MoveTowards(yanyana2.transform.position, new Vector3(-42f, 4.04f, 74.98f), 1.35f * Time.fixedDeltaTime);
            yanyana3.transform.position = Vector3.MoveTowards(yanyana3.transform.position, new Vector3(-49f, 4.04f, 77.25f), 1.35f * Time.fixedDeltaTime);

            if (yanyana.transform.position.x == -49f)
            {
                PlayerPrefs.SetInt("Level5Yanyana", 1);
            }
        }
    }
}

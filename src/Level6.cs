/*
 * Animates six rings, three hammers and six spikes each fixed step. The rings spin at 25 degrees
 * per second and alternate direction. The hammers spin at 15 while shuttling in x between 13.36
 * and 17.51, and the spikes rise to y 2.34 and sink to y 1.88. A PlayerPrefs int turns each loop
 * around. Start resets the spike key to 1 but does not set the hammer key, so a missing hammer key
 * reads as 0.
 */
using UnityEngine;

public class Level6 : MonoBehaviour
{
    public GameObject cember1, cember2, cember3, cember4, cember5, cember6, diken, diken2, diken3, diken4, diken5, diken6, balyoz, balyoz2, balyoz3;
    // Start is called before the first frame update
    void Start()
    {
        PlayerPrefs.SetInt("Level6dikenler", 1);
      
    }

    void FixedUpdate()
    {
        

        cember1.transform.Rotate(new Vector3(0, 25, 0) * Time.fixedDeltaTime);
        cember2.transform.Rotate(new Vector3(0, -25, 0) * Time.fixedDeltaTime);
        cember3.transform.Rotate(new Vector3(0, 25, 0) * Time.fixedDeltaTime);

        cember4.transform.Rotate(new Vector3(0, 25, 0) * Time.fixedDeltaTime);
        cember5.transform.Rotate(new Vector3(0, -25, 0) * Time.fixedDeltaTime);
        cember6.transform.Rotate(new Vector3(0, 25, 0) * Time.fixedDeltaTime);
        balyoz.transform.Rotate(new Vector3(0, 15, 0) * Time.fixedDeltaTime);
        balyoz2.transform.Rotate(new Vector3(0, 15, 0) * Time.fixedDeltaTime);
        balyoz3.transform.Rotate(new Vector3(0, 15, 0) * Time.fixedDeltaTime);


        if (PlayerPrefs.GetInt("Level6dikenler") == 1) //yukarı
        {
            // Inside FixedUpdate, Time.deltaTime equals the fixed step. diken's target is a full
            // position, so diken is also pulled to x 17.1 and z 65.4 at 1 unit per second, while
            // the other five change only y, at 0.7.
            diken.transform.position = Vector3.MoveTowards(diken.transform.position, new Vector3(17.1f, 2.34f, 65.4f), 1* Time.deltaTime);
            diken2.transform.position = Vector3.MoveTowards(diken2.transform.position, new Vector3(diken2.transform.position.x, 2.34f, diken2.transform.position.z), 0.7f * Time.deltaTime);
            diken3.transform.position = Vector3.MoveTowards(diken3.transform.position, new Vector3(diken3.transform.position.x, 2.34f, diken3.transform.position.z), 0.7f* Time.deltaTime);
            diken4.transform.position = Vector3.MoveTowards(diken4.transform.position, new Vector3(diken4.transform.position.x, 2.34f, diken4.transform.position.z), 0.7f * Time.deltaTime);
            diken5.transform.position = Vector3.MoveTowards(diken5.transform.position, new Vector3(diken5.transform.position.x, 2.34f, diken5.transform.position.z), 0.7f * Time.deltaTime);
            diken6.transform.position = Vector3.MoveTowards(diken6.transform.position, new Vector3(diken6.transform.position.x, 2.34f, diken6.transform.position.z), 0.7f * Time.deltaTime);
            // Only diken is tested. Suppose all six start at 1.88 and diken is already at its x
            // and z: diken covers the 0.46-unit rise in 0.46 seconds, while the others rise about
            // 0.32 in that time, so they turn back below 2.34.
            if (diken.transform.position.y == 2.34f)
            {
                
                PlayerPrefs.SetInt("Level6dikenler", 0);
            }
        }
        if (PlayerPrefs.GetInt("Level6dikenler") == 0) //aşağı
        {
            // All six sink at 0.4 units per second, so the 0.46-unit drop takes about 1.15
            // seconds. x and z are kept, so only the height changes.
            diken.transform.position = Vector3.MoveTowards(diken.transform.position, new Vector3(diken.transform.position.x, 1.88f, diken.transform.position.z), 0.4f * Time.deltaTime);
            diken2.transform.position = Vector3.MoveTowards(diken2.transform.position, new Vector3(diken2.transform.position.x, 1.88f, diken2.transform.position.z), 0.4f * Time.deltaTime);
            diken3.transform.position = Vector3.MoveTowards(diken3.transform.position, new Vector3(diken3.transform.position.x, 1.88f, diken3.transform.position.z), 0.4f * Time.deltaTime);
            diken4.transform.position = Vector3.MoveTowards(diken4.transform.position, new Vector3(diken4.transform.position.x, 1.88f, diken4.transform.position.z), 0.4f * Time.deltaTime);
            diken5.transform.position = Vector3.MoveTowards(diken5.transform.position, new Vector3(diken5.transform.position.x, 1.88f, diken5.transform.position.z), 0.4f * Time.deltaTime);
            diken6.transform.position = Vector3.MoveTowards(diken6.transform.position, new Vector3(diken6.transform.position.x, 1.88f, diken6.transform.position.z), 0.4f * Time.deltaTime);

            if (diken.transform.position.y == 1.88f)
            {
                
                PlayerPrefs.SetInt("Level6dikenler", 1);
            }
        }
        //balyozlar
        if (PlayerPrefs.GetInt("Level6Balyoz") == 1) 
        {
            // balyoz and balyoz3 move to x 17.51 while balyoz2 moves to 13.36, and the other
            // branch swaps them.
            balyoz.transform.position = Vector3.MoveTowards(balyoz.transform.position, new Vector3(17.51f, 4.122f, 68.02f), 1 * Time.fixedDeltaTime);
            // balyoz2 and balyoz3 keep their own z here but take a fixed z in the other branch, so
            // on their first trip back they are pulled onto z 72.4 and 77.54.
            balyoz2.transform.position = Vector3.MoveTowards(balyoz2.transform.position, new Vector3(13.36f, 4.122f, balyoz2.transform.position.z) , 1 * Time.fixedDeltaTime);

            balyoz3.transform.position = Vector3.MoveTowards(balyoz3.transform.position, new Vector3(17.51f, 4.122f, balyoz3.transform.position.z), 1 * Time.fixedDeltaTime);
            
            // The 4.15-unit x span at 1 unit per second makes each leg about 4.15 seconds. Exact
            // equality works because MoveTowards snaps to its target within one step.
            if (balyoz.transform.position.x == 17.51f)
            {
                PlayerPrefs.SetInt("Level6Balyoz", 0);
            }
        }
        // This is a plain if, so a flip to 0 above also moves the hammers back in the same step.
        if (PlayerPrefs.GetInt("Level6Balyoz") == 0)
        {
            balyoz.transform.position = Vector3.MoveTowards(balyoz.transform.position, new Vector3(13.36f, 4.122f, 68.02f), 1 * Time.fixedDeltaTime);
            balyoz2.transform.position = Vector3.MoveTowards(balyoz2.transform.position, new Vector3(17.51f, 4.122f, 72.4f), 1 * Time.fixedDeltaTime);

            balyoz3.transform.position = Vector3.MoveTowards(balyoz3.transform.position, new Vector3(13.36f, 4.122f, 77.54f), 1 * Time.fixedDeltaTime);
           

            if (balyoz.transform.position.x ==13.36f)
            {
                PlayerPrefs.SetInt("Level6Balyoz", 1);
            }
        }
    }
}

/*
 * Spins a set of objects about their y axes at constant rates and keeps no state. Each rate is in
 * degrees per second because the vector is multiplied by the fixed step length. The rings turn at
 * 15 and alternate direction, the balyoz pair turns at 25, the plus pair at 17 and the whell pair
 * at 45.
 */
using UnityEngine;

public class Level11 : MonoBehaviour
{
    public GameObject cember1, cember2, cember3, cember4, cember5, cember6, balyoz, balyoz5, plus, plus2, whell, whell2;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        cember1.transform.Rotate(new Vector3(0, 15, 0) * Time.fixedDeltaTime);
        // A negative y reverses the turn, so cember2 and cember5 run against their neighbours.
        cember2.transform.Rotate(new Vector3(0, -15, 0) * Time.fixedDeltaTime);
        cember3.transform.Rotate(new Vector3(0, 15, 0) * Time.fixedDeltaTime);

        cember4.transform.Rotate(new Vector3(0, 15, 0) * Time.fixedDeltaTime);
        cember5.transform.Rotate(new Vector3(0, -15, 0) * Time.fixedDeltaTime);
        cember6.transform.Rotate(new Vector3(0, 15, 0) * Time.fixedDeltaTime);

        balyoz.transform.Rotate(new Vector3(0, 25, 0) * Time.fixedDeltaTime);
        balyoz5.transform.Rotate(new Vector3(0, 25, 0) * Time.fixedDeltaTime);

        plus.transform.Rotate(new Vector3(0, 17, 0) * Time.fixedDeltaTime);
        plus2.transform.Rotate(new Vector3(0, 17, 0) * Time.fixedDeltaTime);

        whell.transform.Rotate(new Vector3(0, 45, 0) * Time.fixedDeltaTime);
        whell2.transform.Rotate(new Vector3(0, 45, 0) * Time.fixedDeltaTime);
    }
}

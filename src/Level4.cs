/*
 * Animates the hazards of one level each fixed step: a tunnel rolls about z, four hammers spin
 * about y, two objects shuttle along z and a lift moves on a diagonal. Each shuttle keeps its
 * direction in a PlayerPrefs int. Only the lift's key is set in Start, so the two sideways keys
 * keep any value stored earlier and read 0 if never written.
 */
using UnityEngine;

public class Level4 : MonoBehaviour
{
    public GameObject Tunnel, Balyoz, Balyoz2, Balyoz3, Balyoz4, leftRight, leftRight2, lift;
    void Start()
    {
        PlayerPrefs.SetInt("Level4up", 1); // Level girilince yukarı hareket edicek //When the level is entered, it will move up
    }

    void FixedUpdate()
    {
        // 36 degrees per second is one full turn every 10 seconds.
        Tunnel.transform.Rotate(new Vector3(0, 0, 36) * Time.fixedDeltaTime);
        Balyoz.transform.Rotate(new Vector3(0, 15, 0) * Time.fixedDeltaTime);
        Balyoz2.transform.Rotate(new Vector3(0, 15, 0) * Time.fixedDeltaTime);
        Balyoz3.transform.Rotate(new Vector3(0, 15, 0) * Time.fixedDeltaTime);
        Balyoz4.transform.Rotate(new Vector3(0, 15, 0) * Time.fixedDeltaTime);

        if (PlayerPrefs.GetInt("Level4Leftright") == 1)
        {
            leftRight.transform.Translate(Vector3.right * Time.fixedDeltaTime);
            

            // This ends only if local right lowers world z. The span from 54 to 48 is 6 units,
            // about 6 seconds each way.
            if (leftRight.transform.position.z <= 48)
            {
                PlayerPrefs.SetInt("Level4Leftright", 0);
            }
        }
        if (PlayerPrefs.GetInt("Level4Leftright") == 0)
        {
            leftRight.transform.Translate(Vector3.left * Time.fixedDeltaTime);
            if (leftRight.transform.position.z >= 54)
            {
                PlayerPrefs.SetInt("Level4Leftright", 1);
            }
        }

        // This is the same shuttle with its own key, so the two objects can run out of phase.
        if (PlayerPrefs.GetInt("Level4Leftright2") == 1)
        {
            leftRight2.transform.Translate(Vector3.right * Time.fixedDeltaTime);


            if (leftRight2.transform.position.z <= 48)
            {
                PlayerPrefs.SetInt("Level4Leftright2", 0);
            }
        }
        if (PlayerPrefs.GetInt("Level4Leftright2") == 0)
        {
            leftRight2.transform.Translate(Vector3.left * Time.fixedDeltaTime);
            if (leftRight2.transform.position.z >= 54)
            {
                PlayerPrefs.SetInt("Level4Leftright2", 1);
            }
        }


        if (PlayerPrefs.GetInt("Level4up") == 1)
        {
            // Up and back are applied together, so the lift moves along a local diagonal at about
            // 1.41 units per second. Its y bounds, 5.20 and 12.85, are 7.65 apart.
            lift.transform.Translate(Vector3.up * Time.fixedDeltaTime );
            lift.transform.Translate(Vector3.back * Time.fixedDeltaTime );
            if (lift.transform.position.y >= 12.85f)
            {
                PlayerPrefs.SetInt("Level4up", 0);
            }

        }
        if (PlayerPrefs.GetInt("Level4up") == 0)
        {
            lift.transform.Translate(Vector3.down * Time.fixedDeltaTime );
            lift.transform.Translate(Vector3.forward * Time.fixedDeltaTime );
            if (lift.transform.position.y <= 5.20f)
            {
                PlayerPrefs.SetInt("Level4up", 1);
            }
        }
    }
}

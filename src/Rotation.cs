using UnityEngine;

public class Rotation : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Spins on all three axes at once, giving a tumbling motion.
        transform.Rotate(new Vector3(15, 30, 45) * Time.deltaTime);
    }
}

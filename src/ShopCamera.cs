using UnityEngine;

/// <summary>
/// Re-aims at Top, then slides right each physics step, so it circles Top.
/// </summary>
public class ShopCamera : MonoBehaviour
{
    public Transform Top;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        
        transform.LookAt(Top);
        transform.Translate(Vector3.right * Time.fixedDeltaTime);
    }
}

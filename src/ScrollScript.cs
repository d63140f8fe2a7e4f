using UnityEngine;

public class ScrollScript : MonoBehaviour
{
    public CaseScript cs;


    // Update is called once per frame
    void Update()
    {
        // Moves sideways at 20 times the case script's scroll speed, per second.
        gameObject.transform.Translate(new Vector2(cs.scrollSpeed * 20, 0) * Time.deltaTime);
    }
}

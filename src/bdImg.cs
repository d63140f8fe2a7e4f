using UnityEngine;

public class bdImg : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Twice the screen size and centred, so the backdrop covers every resolution.
        gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.width*2, Screen.height*2);
        gameObject.GetComponent<RectTransform>().position = 
        new Vector2(Screen.width / 2, Screen.height / 2);
    }
}

using UnityEngine;

public class DynamicImage : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        RectTransform boximage = gameObject.GetComponent<RectTransform>();

        // Makes the image a square a quarter of the screen height, centred. Integer division: 1080
        // → 270, 1081 → 270.
        boximage.sizeDelta = new Vector2(Screen.height / 4, Screen.height / 4);
        boximage.transform.position = new Vector2(Screen.width / 2, Screen.height / 2);
    }
}

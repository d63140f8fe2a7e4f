using UnityEngine;

public class DynamicPrefab : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        BoxCollider2D collider = gameObject.GetComponent<BoxCollider2D>();

        float width = gameObject.GetComponent<RectTransform>().rect.width;
        float height = gameObject.GetComponent<RectTransform>().rect.height;

        // Resizes the collider to the rect every frame, so 2D physics queries cover the whole
        // visible tile.
        collider.size = new Vector2(width, height);
    }
}

using UnityEngine;
using UnityEngine.UI;

public class DynamicLayout : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        RectTransform dynamicBar = gameObject.GetComponent<RectTransform>();
        GridLayoutGroup grid = gameObject.GetComponent<GridLayoutGroup>();

        // The width uses the height from before this resize, so a height change reaches the width
        // a frame later. For example, height 360 gives width 28800.
        dynamicBar.sizeDelta = new Vector2(dynamicBar.rect.height * 80, Screen.height / 3);

        // Cells are 5/6 of the bar height. For example, 360 → 300.
        grid.cellSize = new Vector2(dynamicBar.rect.height* 5 / 6 , dynamicBar.rect.height* 5 / 6);
    }
}

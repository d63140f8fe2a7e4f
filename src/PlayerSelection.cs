/*
 * Shows one child model of this object and hides the rest. Balls is set to 1 just before it is
 * read, so selection is 0 and the first child is shown. The object must have at least one child.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerSelection : MonoBehaviour
{
    List<GameObject> models = null;
    int selection;

    // Start is called before the first frame update
    private void Start()
    {
        PlayerPrefs.SetInt("Balls", 1);
        selection = PlayerPrefs.GetInt("Balls") - 1;
        models = new List<GameObject>();

        foreach (Transform player in transform)
        {
            models.Add(player.gameObject);
            player.gameObject.SetActive(false);

        }

        models[selection].SetActive(true);
    }
}

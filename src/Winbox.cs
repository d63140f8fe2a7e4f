/*
 * Marks the current level completed when the player enters this trigger, freezing time and saving
 * the build index as a key set to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Winbox : MonoBehaviour
{
    public int currentLevel;
    public string thislevel;

    public GameObject winPanel;
    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            Time.timeScale = 0;
            PlayerPrefs.SetInt(thislevel, 1);
        }
    }

    public void Update()
    {
        currentLevel = SceneManager.GetActiveScene().buildIndex;
        thislevel = currentLevel.ToString();

    }
}

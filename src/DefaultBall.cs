/*
 * Shop page for the default ball: each frame it localizes labels, shows the tick and Selected text
 * while SelectedItem is 0, and mirrors stored money, with button handlers to select it or change
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DefaultBall : MonoBehaviour
{
    public Text goldText;

    public Text selectText;

    public Text title;

    public GameObject Tick;

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            title.text = "Default";
        }
        else if (PlayerPrefs.GetInt("Language") == 2)
        {
            title.text = "Varsayılan";
        }

        // SelectedItem 0, which is also the value of an unset key, marks this ball as selected.
        if (PlayerPrefs.GetInt("SelectedItem") == 0)
        {
            Tick.SetActive(true);
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                selectText.text = "Selected";
            }
            else if (PlayerPrefs.GetInt("Language") == 2)
            {
                selectText.text = "Seçildi";
            }
        }
        if (PlayerPrefs.GetInt("SelectedItem") != 0)
        {
            Tick.SetActive(false);
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                selectText.text = "Select";
            }
            else if (PlayerPrefs.GetInt("Language") == 2)
            {
                selectText.text = "Seç";
            }
        }

        goldText.text = PlayerPrefs.GetInt("Money").ToString();
    }

    public void PreviousScene()
    {
        SceneManager.LoadScene(6);
    }

    public void NextScene()
    {
        SceneManager.LoadScene(3);
    }

    public void Select()
    {
        // Writes only when another item is selected; Update reflects the change on the next frame.
        if (PlayerPrefs.GetInt("SelectedItem") != 0)
        {
            PlayerPrefs.SetInt("SelectedItem", 0);
        }
    }

    public void BackButton()
    {
        // LastItem is stored as 2 before returning to build index 1.
        PlayerPrefs.SetInt("LastItem", 2);
        SceneManager.LoadScene(1);
    }
}

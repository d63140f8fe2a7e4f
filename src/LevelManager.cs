/*
 * Level-select screen: each frame it slowly turns the background camera, localizes the title and
 * paints the button of each completed level green, and its handlers load a level only after the
 * previous one is completed. Completion is read from keys Level1 to Level11 in PlayerPrefs, with 1
 * meaning done.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// Index i belongs to level i+1, so at least eleven buttons are needed.
    /// </summary>
    public Button[] buttons;
    public Sprite greenHexa;
    public GameObject GameCamera;
    public Text levels;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns 5 degrees per second about Y, independent of frame rate.
        GameCamera.transform.Rotate(new Vector3(0, 5, 0) * Time.deltaTime);

        //*********Language Status*********
        if (PlayerPrefs.GetInt("Language") == 1)
        {
          // Language 1 is English and 2 Turkish; other values keep the scene's text.
          levels.text = "Levels";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
          levels.text = "Bölümler";
        }


        // Sprites are only ever set to green here, so a key later set back to 0 does not turn a
        // button back.
        if (PlayerPrefs.GetInt("Level1") == 1)
        {
            buttons[0].GetComponent<Image>().sprite = greenHexa;
        }
        if (PlayerPrefs.GetInt("Level2") == 1)
        {
            buttons[1].GetComponent<Image>().sprite = greenHexa;
        }
        if (PlayerPrefs.GetInt("Level3") == 1)
        {
            buttons[2].GetComponent<Image>().sprite = greenHexa;
        }
        if (PlayerPrefs.GetInt("Level4") == 1)
        {
            buttons[3].GetComponent<Image>().sprite = greenHexa;
        }
        if (PlayerPrefs.GetInt("Level5") == 1)
        {
            buttons[4].GetComponent<Image>().sprite = greenHexa;
        }
        if (PlayerPrefs.GetInt("Level6") == 1)
        {
            buttons[5].GetComponent<Image>().sprite = greenHexa;
        }
        if (PlayerPrefs.GetInt("Level7") == 1)
        {
            buttons[6].GetComponent<Image>().sprite = greenHexa;
        }
        if (PlayerPrefs.GetInt("Level8") == 1)
        {
            buttons[7].GetComponent<Image>().sprite = greenHexa;
        }
        if (PlayerPrefs.GetInt("Level9") == 1)
        {
            buttons[8].GetComponent<Image>().sprite = greenHexa;
        }
        if (PlayerPrefs.GetInt("Level10") == 1)
        {
            buttons[9].GetComponent<Image>().sprite = greenHexa;
        }
        if (PlayerPrefs.GetInt("Level11") == 1)
        {
            buttons[10].GetComponent<Image>().sprite = greenHexa;
        }
    }


    public void BackButton()
    {
        // Build index 1 is also where ButtonEvents.MainMenu and DefaultBall.BackButton go.
        SceneManager.LoadScene(1);
    }

    public void Level1()
    {
        // Level1 has no prerequisite; each start adds one to Playtime.
        PlayerPrefs.SetInt("Playtime", PlayerPrefs.GetInt("Playtime") + 1);
        SceneManager.LoadScene(8);
    }

    public void Level2()
    {
        // Level N opens build index N + 7 only when level N-1 is stored as 1; here level 2 needs
        // Level1 and loads 9.
        if (PlayerPrefs.GetInt("Level1") == 1)
        {
            PlayerPrefs.SetInt("Playtime", PlayerPrefs.GetInt("Playtime") + 1);
            SceneManager.LoadScene(9);
        }

    }

    public void Level3()
    {
        if (PlayerPrefs.GetInt("Level2") == 1)
        {
            // Playtime rises only when the load happens, not on a refused press.
            PlayerPrefs.SetInt("Playtime", PlayerPrefs.GetInt("Playtime") + 1);
            SceneManager.LoadScene(10);
        }

    }

    public void Level4()
    {
        if (PlayerPrefs.GetInt("Level3") == 1)
        {
            PlayerPrefs.SetInt("Playtime", PlayerPrefs.GetInt("Playtime") + 1);
            SceneManager.LoadScene(11);
        }
    }

    public void Level5()
    {
        if (PlayerPrefs.GetInt("Level4") == 1)
        {
            PlayerPrefs.SetInt("Playtime", PlayerPrefs.GetInt("Playtime") + 1);
            SceneManager.LoadScene(12);
        }
    }

    public void Level6()
    {
        if (PlayerPrefs.GetInt("Level5") == 1)
        {
            PlayerPrefs.SetInt("Playtime", PlayerPrefs.GetInt("Playtime") + 1);
            SceneManager.LoadScene(13);
        }
    }

    public void Level7()
    {
        if (PlayerPrefs.GetInt("Level6") == 1)
        {
            PlayerPrefs.SetInt("Playtime", PlayerPrefs.GetInt("Playtime") + 1);
            SceneManager.LoadScene(14);
        }
    }

    public void Level8()
    {
        if (PlayerPrefs.GetInt("Level7") == 1)
        {
            PlayerPrefs.SetInt("Playtime", PlayerPrefs.GetInt("Playtime") + 1);
            SceneManager.LoadScene(15);
        }
    }

    public void Level9()
    {
        if (PlayerPrefs.GetInt("Level8") == 1)
        {
            PlayerPrefs.SetInt("Playtime", PlayerPrefs.GetInt("Playtime") + 1);
            SceneManager.LoadScene(16);
        }
    }

    public void Level10()
    {
        if (PlayerPrefs.GetInt("Level9") == 1)
        {
            PlayerPrefs.SetInt("Playtime", PlayerPrefs.GetInt("Playtime") + 1);
            SceneManager.LoadScene(17);
        }
    }

    public void Level11()
    {
        if (PlayerPrefs.GetInt("Level10") == 1)
        {
            PlayerPrefs.SetInt("Playtime", PlayerPrefs.GetInt("Playtime") + 1);
            // Index 18 is the last level scene reached from this screen.
            SceneManager.LoadScene(18);
        }
    }
}

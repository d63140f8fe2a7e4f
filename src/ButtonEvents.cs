/*
 * Drives the in-level UI: each frame it relabels texts by stored language, toggles two camera
 * objects from a stored setting and shows stored money, and its public methods are scene-changing
 * button handlers. All state is read from PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ButtonEvents : MonoBehaviour
{
    public Text coinText;
    public Text timer;
    public Text youlost;
    public Text paused;
    public Text welldone;
    public GameObject eventBrain;
    public GameObject Cam;
    public GameObject Cam2;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //*********Language Status*********
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // Language 1 is English and 2 Turkish; other values, including an unset key, leave the
            // scene's texts unchanged.
            timer.text = "Timer";
            youlost.text = "You Lost";
            paused.text = "Paused";
            welldone.text = "Well Done!!";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            timer.text = "Zaman";
            youlost.text = "Kaybettin";
            paused.text = "Duraklatıldı";
            welldone.text = "Tebrikler!!";
        }

        //***********CamSettings**********
        if (PlayerPrefs.GetInt("CamSettings") == 0)
        {
            // CamSettings 0 or unset enables both camera objects; any other value disables both.
            Cam.SetActive(true);
            Cam2.SetActive(true);
        }
        else
        {
            Cam.SetActive(false);
            Cam2.SetActive(false);
        }

        //***********Set Coin Text***********
        coinText.text = PlayerPrefs.GetInt("Money").ToString();
    }

    public void LevelManager()
    {
        // Calls SwitchPause on eventBrain's timethings component before leaving; MainMenu does the
        // same.
        eventBrain.GetComponent<timethings>().SwitchPause();
        SceneManager.LoadScene(7);
    }
    public void NextLevel()
    {
        PlayerPrefs.SetInt("Playtime", PlayerPrefs.GetInt("Playtime") + 1);
        // Loads the next build index, so levels must sit consecutively in the build list.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void Restart()
    {
        int currentScene = SceneManager.GetActiveScene().buildIndex;
        PlayerPrefs.SetInt("Playtime", PlayerPrefs.GetInt("Playtime") + 1);
        SceneManager.LoadScene(currentScene);
    }

    public void MainMenu()
    {
        eventBrain.GetComponent<timethings>().SwitchPause();
        SceneManager.LoadScene(1);
    }
}

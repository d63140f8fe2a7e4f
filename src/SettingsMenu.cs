/*
 * Presents the settings screen. The button methods only write PlayerPrefs keys, and Update reads
 * them back every frame to place the tick marks, swap the sound icon and relabel buttons in
 * Turkish or English. These codes are shared with other scripts: VJsize sizes the joystick in
 * Move, and MainMenuScenes seeds Language as 1 or 2 and sets Sound to 1 on a first launch.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SettingsMenu : MonoBehaviour
{
    public GameObject Tick;
    public GameObject Tick2;
    public GameObject Tick3;
    public GameObject Tick4;
    public GameObject Tick5;
    public GameObject Tick6;
    public GameObject Tick7;
    public Text cameraBttn;
    public Text bigBttn;
    public Text defaultBttn;
    public Text smallBttn;
    public Text swipeBttn;
    public Text ButtonsBttn;
    public Text LanguageBtttn;
    public Image sound;
    public Sprite soundON;
    public Sprite soundOFF;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log(PlayerPrefs.GetInt("Sound"));
        // Values outside the handled ones leave the icon, ticks and labels as they were.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            sound.sprite = soundON;
        }
        if (PlayerPrefs.GetInt("Sound") == 2)
        {
            sound.sprite = soundOFF;
        }

        // CamSettings 1 is the swipe choice and 0 is the buttons choice, matching Swipe and
        // Buttons below.
        if (PlayerPrefs.GetInt("CamSettings") == 0)
        {
            Tick.SetActive(false);
            Tick2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("CamSettings") == 1)
        {
            Tick.SetActive(true);
            Tick2.SetActive(false);
        }
        // VJsize values 1, 0 and 2 mark small, default and big; Move maps them to 200, 250 and 300
        // pixels.
        if (PlayerPrefs.GetInt("VJsize") == 2)
        {
            Tick3.SetActive(true);
            Tick4.SetActive(false);
            Tick5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("VJsize") == 0)
        {
            Tick3.SetActive(false);
            Tick4.SetActive(true);
            Tick5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("VJsize") == 1)
        {
            Tick3.SetActive(false);
            Tick4.SetActive(false);
            Tick5.SetActive(true);
        }
        // Labels are rewritten every frame, so a language change shows on the next frame without a
        // reload.
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            Tick6.SetActive(true);
            Tick7.SetActive(false);
            cameraBttn.text = "Kamera";
            bigBttn.text = "Büyük";
            defaultBttn.text = "Varsayılan";
            smallBttn.text = "Küçük";
            swipeBttn.text = "Kaydır";
            ButtonsBttn.text = "Butonlar";
            LanguageBtttn.text = "Diller";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            Tick6.SetActive(false);
            Tick7.SetActive(true);
            cameraBttn.text = "Camera";
            bigBttn.text = "Big";
            defaultBttn.text = "Default";
            smallBttn.text = "Small";
            swipeBttn.text = "Swipe";
            ButtonsBttn.text = "Buttons";
            LanguageBtttn.text = "Languages";
        }
    }
    public void Swipe()
    {
        PlayerPrefs.SetInt("CamSettings", 1);
    }
    public void Buttons()
    {
        PlayerPrefs.SetInt("CamSettings", 0);
    }
    public void Small()
    {
        PlayerPrefs.SetInt("VJsize", 1);
    }
    public void Default()
    {
        PlayerPrefs.SetInt("VJsize", 0);
    }
    public void Big()
    {
        PlayerPrefs.SetInt("VJsize", 2);
    }
    public void BackButton()
    {
        // Returns to build index 1, the same scene Preloader loads.
        SceneManager.LoadScene(1);
    }
    public void Turkish()
    {
        PlayerPrefs.SetInt("Language", 2);
    }
    public void English()
    {
        PlayerPrefs.SetInt("Language", 1);
    }
    public void SoundSwitch()
    {
        // Toggles between 1 and 2; the main menu sets 1 on a first launch.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            PlayerPrefs.SetInt("Sound", 2);
        }
        else if (PlayerPrefs.GetInt("Sound") == 2)
        {
            PlayerPrefs.SetInt("Sound", 1);
        }
    }
}

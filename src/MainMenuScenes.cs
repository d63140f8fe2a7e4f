/*
 * Runs the main menu. Start repairs and fills in saved settings and stats, and Update keeps the
 * gold label and a slowly turning camera current. The public methods load the play, shop and
 * settings scenes by build index. When no language is saved, the default comes from the device's
 * system language.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenuScenes : MonoBehaviour
{
    public Text goldText;
    public GameObject Case;
    public GameObject GameCamera;
    void Start()
    {
        // Sound starts on (1) on a first launch; each stat is clamped back to its default when a
        // saved value has gone negative.
        if (PlayerPrefs.GetInt("Sound") <= 0)
        {
            PlayerPrefs.SetInt("Sound", 1);
        }
        if (PlayerPrefs.GetFloat("Distance") < 0)
        {
            PlayerPrefs.SetFloat("Distance", 0);
        }
        if (PlayerPrefs.GetInt("Died") < 0)
        {
            PlayerPrefs.SetInt("Died", 0);
        }
        if (PlayerPrefs.GetInt("Playtime") < 0)
        {
            PlayerPrefs.SetInt("Playtime", 0);
        }
        if (PlayerPrefs.GetInt("EarnedMoney") < 0)
        {
            PlayerPrefs.SetInt("EarnedMoney", 0);
        }
        if (PlayerPrefs.GetInt("CollectedMoney") < 0)
        {
            PlayerPrefs.SetInt("CollectedMoney", 0);
        }
        if (PlayerPrefs.GetInt("SkinIndex") < 0)
        {
            PlayerPrefs.SetInt("SkinIndex", 0);
        }
        // LastItem is the build index the Shop button loads, so any value outside 1–6 is reset to
        // 2.
        if (PlayerPrefs.GetInt("LastItem") <= 0)
        {
            PlayerPrefs.SetInt("LastItem", 2);
        }
        if (PlayerPrefs.GetInt("LastItem") > 6)
        {
            PlayerPrefs.SetInt("LastItem", 2);
        }
        if (PlayerPrefs.GetInt("SelectedItem") > 4)
        {
            PlayerPrefs.SetInt("SelectedItem", 0);
        }
        PlayerPrefs.SetInt("Played", 1);
        if (PlayerPrefs.GetInt("CaseOpened") <= 0)
        {
            PlayerPrefs.SetInt("CaseOpened", 0);
        }
        if (PlayerPrefs.GetInt("CamSettings") <= 0)
        {
            PlayerPrefs.SetInt("CamSettings", 0);
        }
        if (PlayerPrefs.GetInt("VJsize") <= 0)
        {
            PlayerPrefs.SetInt("VJsize", 0);
        }
        // Language 2 is Turkish and 1 is English, the same codes SettingsMenu uses. A stored value
        // above 0 is kept.
        if (PlayerPrefs.GetInt("Language") <= 0 && Application.systemLanguage == SystemLanguage.Turkish)
        {
            PlayerPrefs.SetInt("Language", 2);
        }
        else if (PlayerPrefs.GetInt("Language") <= 0 && Application.systemLanguage != SystemLanguage.Turkish)
        {
            PlayerPrefs.SetInt("Language", 1);
        }
    }
    public void Play()
    {
        // Scene 7 is the level select; Move derives the level number as build index minus 7.
        SceneManager.LoadScene(7);
    }
    public void Shop()
    {
        SceneManager.LoadScene(PlayerPrefs.GetInt("LastItem"));
    }

    // Update is called once per frame
    void Update()
    {
        GameCamera.transform.Rotate(new Vector3(0, 5, 0) * Time.deltaTime);

        // Money is read every frame, so gold earned in levels shows without a refresh.
        goldText.text = PlayerPrefs.GetInt("Money").ToString();

        // Normal speed is forced each frame because Pause and PauseDeathWin set Time.timeScale to
        // 0, and loading a scene does not reset it.
        Time.timeScale = 1f;
    }
    public void Settings()
    {
        SceneManager.LoadScene(19);
    }
}

/*
 * Every frame, resets saved stats that have gone negative. Counters and Money go back to 0, and
 * LastItem goes back to 2, the same build index MainMenuScenes falls back to. It overlaps with the
 * checks in MainMenuScenes.Start but also covers Money and runs the whole time its scene is open.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerPrefsOperator : MonoBehaviour
{
    void Awake()
    {
    }

    void Start()
    {
    }
    void Update()
    {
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
        if (PlayerPrefs.GetInt("Money") < 0)
        {
            PlayerPrefs.SetInt("Money", 0);
        }
        if (PlayerPrefs.GetInt("SelectedItem") < 0)
        {
            PlayerPrefs.SetInt("SelectedItem", 0);
        }
        if (PlayerPrefs.GetInt("LastItem") < 0)
        {
            PlayerPrefs.SetInt("LastItem", 2);
        }
    }
}

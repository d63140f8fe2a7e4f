/*
 * Shows a pause panel and freezes game time through Time.timeScale. OnPause and UnPause swap the
 * panel and the pause button and either stop or restore time.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{
    public GameObject PauseButton;
    public GameObject PausePanel;
    // Start is called before the first frame update
    void Start()
    {
        PauseButton.SetActive(true);
        PausePanel.SetActive(false);
    }
    public void OnPause()
    {
        Time.timeScale = 0;
        PauseButton.SetActive(false);
        PausePanel.SetActive(true);
    }
    public void UnPause()
    {
        PauseButton.SetActive(true);
        PausePanel.SetActive(false);
        Time.timeScale = 1;
    }
}

/*
 * Decides each frame between playing, paused, dead and won from three flags, freezing time and
 * showing the matching panel. Death is detected here from the ball's height and the Timer
 * component's remaining time. The won flag is set from outside this class.
 */
using UnityEngine;

public class PauseDeathWin : MonoBehaviour
{
    public bool paused;
    public bool died;
    public bool won;
    public GameObject pausePanel;
    public GameObject diedPanel;
    public GameObject winPanel;
    public GameObject ball;
    public GameObject VJ;
    public GameObject pauseButton;
    public GameObject timeobject;
    float seconds;
    // Start is called before the first frame update
    void Start()
    {
        paused = false;
        died = false;
        won = false;
    }

    // Update is called once per frame
    void Update()
    {
        Timer timescript = timeobject.GetComponent<Timer>();
        seconds = timescript.time;
        // Falling below y = -7 or the timer dropping under 0.02 seconds counts as a death.
        if (ball.transform.position.y < -7)
        {
            died = true;
        }
        if (seconds < 0.02f)
        {
            died = true;
        }
        // Each branch needs exactly one flag set, or none. If two are set, no branch runs and
        // Time.timeScale keeps its last value.
        if (paused == true && died == false && won == false)
        {
            Time.timeScale = 0;
            pausePanel.SetActive(true);
            pauseButton.SetActive(false);
            VJ.SetActive(false);
        }
        if (paused == false && died == false && won == false)
        {
            Time.timeScale = 1;
        }
        if (died == true && paused == false && won == false)
        {
            Time.timeScale = 0;
            diedPanel.SetActive(true);
            pauseButton.SetActive(false);
            VJ.SetActive(false);
        }
        if (died == false && paused == false && won == true)
        {
            Time.timeScale = 0;
            winPanel.SetActive(true);
            pauseButton.SetActive(false);
            VJ.SetActive(false);
        }
    }
    public void Pause()
    {
        // Toggling paused back to false lets the no-flags branch restore Time.timeScale to 1 on
        // the next frame.
        paused = !paused;
    }
}

/*
 * Runs a level's pause, death and win state. Each frame it checks the Timer countdown and the
 * ball's height for death, then toggles panels, the joystick object and time scale by the paused,
 * won and died flags. Ending a level increments a static counter that triggers an interstitial ad
 * every fourth time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class timethings : MonoBehaviour
{
    public bool died;
    public bool paused;
    public bool won;

    private float seconds;

    public GameObject pausePanel;
    public GameObject diedPanel;
    public GameObject ball;
    public GameObject timeobject;
    public GameObject VJ;
    public GameObject pauseButton;
    public GameObject winPanel;
    public GameObject bdImg;


    private bool increased;

    /// <summary>
    /// Static, so it survives scene loads and counts endings across levels.
    /// </summary>
    public static int pauseCounter;
    // Start is called before the first frame update
    void Start()
    {
        increased = false;
        // NotDied lets Die add to the Died counter only once per level.
        PlayerPrefs.SetInt("NotDied", 1);
        died = false;
        paused = false;
        pausePanel.SetActive(false);
        pauseButton.SetActive(false);
        diedPanel.SetActive(false);
        VJ.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log(pauseCounter);
        Timer timeDie = timeobject.GetComponent<Timer>();
        seconds = timeDie.time;
        // Timer snaps its time to zero below 0.0095, so this fires once the countdown ends.
        if (seconds < 0.002)
        {
            Die();
        }

        if (ball.transform.position.y < -7.0f)
        {
            Die();
        }

        // Branch order matters: a plain pause needs neither won nor died; any other flag
        // combination resumes play at timeScale 1.
        if (paused && !won && !died)
        {
            Time.timeScale = 0;
            pausePanel.SetActive(true);
            VJ.SetActive(false);
            bdImg.SetActive(true);

        }
        else if (paused && won && !died)
        {
            
            Time.timeScale = 0;
            // increased limits the counter and ad check to one per level end, although this branch
            // runs every frame.
            if (!increased)
            {
                pauseCounter++;
                increased = true;
                ShowAD();
            }
            StartCoroutine(Wait());
            winPanel.SetActive(true);
            VJ.SetActive(false);
            pauseButton.SetActive(false);
            bdImg.SetActive(true);

        }
        else if(paused && !won && died)
        {

            Time.timeScale = 0;
            if (!increased)
            {
                pauseCounter++;
                increased = true;
                ShowAD();
            }
            StartCoroutine(Wait());
            diedPanel.SetActive(true);
            VJ.SetActive(false);
            pauseButton.SetActive(false);
            bdImg.SetActive(true);
        }
        else
        {
            Time.timeScale = 1;
            pausePanel.SetActive(false);
            VJ.SetActive(true);
            pauseButton.SetActive(true);
            bdImg.SetActive(false);
            winPanel.SetActive(false);
            diedPanel.SetActive(false);
        }
    }

    public void Die()
    {
        died = true;
        paused = true;
        if (PlayerPrefs.GetInt("NotDied") == 1)
        {
            PlayerPrefs.SetInt("Died", PlayerPrefs.GetInt("Died") + 1);
            PlayerPrefs.SetInt("NotDied", 0);
        }
    }
    
    public void SwitchPause()
    {
        paused = !paused;
        
    }

    void ShowAD()
    {
        // Example: counter 3 becomes 4, an ad shows if loaded and the counter resets to 1; if not
        // loaded it stays 4 and the next ad chance comes at 8.
        if(pauseCounter%4 == 0)
        {

            if (AdManager.interstitial.IsLoaded())
            {
                AdManager.interstitial.Show();
                Debug.Log("Nice");
                pauseCounter = 1;
            }

            else
            {
                Debug.Log(":/");
                
            }
        }
        else
        {
            return;
        }
    }

    IEnumerator Wait()
    {
        // Real-time wait, so it still elapses while timeScale is 0.
        yield return new WaitForSecondsRealtime(0.1f);
    }


}

/*
 * Waits 0.1 seconds of real time, unaffected by Time.timeScale, then loads build index 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Preloader : MonoBehaviour
{
   void Start()
    {
        StartCoroutine(Wait());
    }
    IEnumerator Wait()
    {
        yield return new WaitForSecondsRealtime(0.1f);
        SceneManager.LoadScene(1);
    }
}

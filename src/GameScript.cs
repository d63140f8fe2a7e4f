/*
 * Clears the static isGameOver on start and sets it, with a log message, two seconds later.
 */
using UnityEngine;

public class GameScript : MonoBehaviour
{
    public static bool isGameOver;

    void Start()
    {
        isGameOver = false;
        Invoke("GameOver", 2f);
    }

    void GameOver()
    {
        isGameOver = true;
        Debug.Log("GAME OVER");
    }

    void Update()
    {
      }
  }

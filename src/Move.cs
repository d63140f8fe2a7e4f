/*
 * Rolls the player ball with physics, steered by a virtual joystick relative to the camera, and
 * turns trigger contacts into game events. Start sizes the joystick from VJsize and resets
 * per-level keys. FixedUpdate adds a base force plus a stacking boost while ramp time lasts.
 * OnTriggerEnter pays for coins, awards level clears, reports deaths and wins to the eventBrain's
 * timethings component, and starts Level7's transporter sequence.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Move : MonoBehaviour
{
    public Joystick movejoystick;
    public float moveSpeed = 5;
    public float drag = 0.5f;
    public float terminalRotationSpeed = 25;
    public float uplimit;
    public float downlimit;
    public float ramptime;
    /// <summary>
    /// Holds the inspector value of ramptime so that each ramp pickup can restore the full boost
    /// duration.
    /// </summary>
    private float boosttime;
    public Image VJ;

    public GameObject eventBrain;
    private Rigidbody controller;
    private Transform camTransform;
    int Money;
    int currentscene;

    void Start()
    {
        RectTransform VJrect = VJ.GetComponent<RectTransform>();
        // These sizes match SettingsMenu: 1 is small at 200, 0 is default at 250, and 2 is big at
        // 300 pixels.
        if (PlayerPrefs.GetInt("VJsize") == 2) { VJrect.sizeDelta = new Vector2(300, 300); }
        if (PlayerPrefs.GetInt("VJsize") == 0) { VJrect.sizeDelta = new Vector2(250, 250); }
        if (PlayerPrefs.GetInt("VJsize") == 1) { VJrect.sizeDelta = new Vector2(200, 200); }
        PlayerPrefs.SetInt("Bridge", 0);
        boosttime = ramptime;
        PlayerPrefs.SetInt("Rampspeed", 0);
        PlayerPrefs.SetInt("up", 1);
        currentscene = SceneManager.GetActiveScene().buildIndex;
        controller = GetComponent<Rigidbody>();
        controller.maxAngularVelocity = terminalRotationSpeed;
        controller.drag = drag;
        camTransform = Camera.main.transform;
    }

    void FixedUpdate()
    {
        if (ramptime < 0)
        {
            ramptime = 0;
        }
        Vector3 dir = Vector3.zero;

        if (dir.magnitude > 1)
        {
            dir.Normalize();
        }
        if (movejoystick.InputDirection != Vector3.zero)
        {
            dir = movejoystick.InputDirection;
        }


        // Turning the joystick vector by the camera and dropping y steers relative to the view.
        // Renormalizing and then scaling by the joystick magnitude keeps partial tilt from being
        // lost when the camera is pitched.
        Vector3 rightMovement = camTransform.TransformDirection(dir);
        rightMovement = new Vector3(rightMovement.x, 0, rightMovement.z);
        Vector3 heading = rightMovement.normalized * dir.magnitude;

        if (PlayerPrefs.GetInt("Rampspeed") >= 0)
        {
            // With the default 0.02-second step, fixedDeltaTime × 50 is 1, so the base force is
            // heading × moveSpeed. The boost adds 500 × step × Rampspeed, which is 10 per ramp at
            // that step, so two ramps add 20.
            controller.AddForce(heading * moveSpeed * Time.fixedDeltaTime * 50);
            controller.AddForce(heading * Time.deltaTime * 500 * PlayerPrefs.GetInt("Rampspeed"));
            ramptime -= Time.deltaTime;
        }
        else if (PlayerPrefs.GetInt("Rampspeed") == 0)
        {
            controller.AddForce(heading * moveSpeed * Time.fixedDeltaTime * 50);
        }
        // When the boost time runs out, the stacked ramp count resets to zero.
        if (ramptime <= 0)
        {
            PlayerPrefs.SetInt("Rampspeed", 0);
        }
    }

    void Update()
    {
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Coin")
        {
            Money += 10;
            GameObject.DestroyObject(col.gameObject);
            col.gameObject.SetActive(false);
            // Each coin adds 250 to the balance and to both money totals.
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 250);
            PlayerPrefs.SetInt("CollectedMoney", PlayerPrefs.GetInt("CollectedMoney") + 250);
            PlayerPrefs.SetInt("EarnedMoney", PlayerPrefs.GetInt("EarnedMoney") + 250);
        }
        if (col.tag == "Finish")
        {
            eventBrain.GetComponent<timethings>().SwitchPause();
            eventBrain.GetComponent<timethings>().won = true;
            // Level keys use the build index minus 7, so scene 10 writes Level3. The first clear
            // pays 1200 and marks the level; later clears pay 500.
            if (PlayerPrefs.GetInt("Level" + (currentscene - 7)) != 1)
            {
                PlayerPrefs.SetInt("Level" + (currentscene - 7), 1);
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 1200);
                PlayerPrefs.SetInt("EarnedMoney", PlayerPrefs.GetInt("EarnedMoney") + 1200);
            }
            else if (PlayerPrefs.GetInt("Level" + (currentscene - 7)) == 1)
            {
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 500);
                PlayerPrefs.SetInt("EarnedMoney", PlayerPrefs.GetInt("EarnedMoney") + 500);
            }
        }
        if (col.tag == "Ramp")
        {
            GameObject.DestroyObject(col.gameObject);
            // Ramps stack: each one adds 1 to Rampspeed and restarts the full boost time.
            PlayerPrefs.SetInt("Rampspeed", PlayerPrefs.GetInt("Rampspeed") + 1);
            ramptime = boosttime;
        }
        if (col.tag == "Diken")
        {
            eventBrain.GetComponent<timethings>().SwitchPause();
            eventBrain.GetComponent<timethings>().died = true;
        }
        if (col.tag == "Bridge")
        {
            PlayerPrefs.SetInt("Bridge", 1);
        }
        if (col.tag == "Transporter")
        {
            // Setting barrierON to 1 starts Level7's barrier sequence, so the eventBrain must
            // carry a Level7 component.
            PlayerPrefs.SetInt("tpON", 1);
            PlayerPrefs.SetInt("barrierON", 1);
            Object.Destroy(col.gameObject);
            eventBrain.GetComponent<Level7>().barrier.SetActive(true);
        }
    }
}

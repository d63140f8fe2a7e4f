/*
 * Counts down from timeAmt, draining the attached Image's fill and text; timethings polls time to
 * detect expiry.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    private Image fillImg;
    public float timeAmt = 5f;
    public float time;
    public Text timetext;
    void Start()
    {
        fillImg = GetComponent<Image>();
        time = timeAmt;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if(time>0)
        {
            time -= Time.deltaTime;
            fillImg.fillAmount = time / timeAmt;
            timetext.text = time.ToString("F");
        }
    }

    private void Update()
    {
        // Snaps small or negative leftovers to exactly zero.
        if(time<0.0095f)
        {
            time = 0;
        }
    }
}

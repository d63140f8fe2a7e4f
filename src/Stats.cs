/*
 * Shows lifetime statistics read from PlayerPrefs: Start repairs negative counters, and Update
 * relabels the titles by language and refreshes every value each frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Stats : MonoBehaviour
{
    public Text distance;
    public Text died;
    public Text played;
    public Text earned;
    public Text collected;
    public Text bought;

    public Text distancetitle;
    public Text diedtitle;
    public Text playedtitle;
    public Text earnedtitle;
    public Text collectedtitle;
    public Text boughttitle;

    public Text stats;
    void Start()
    {
        // Written as a negated comparison so that NaN, as well as a negative distance, is reset to
        // zero.
        if (!(PlayerPrefs.GetFloat("Distance") >= 0))
        { PlayerPrefs.SetFloat("Distance", 0); }
        
        if (PlayerPrefs.GetInt("Died") < 0)
        { PlayerPrefs.SetInt("Died", 0); }
        if (PlayerPrefs.GetInt("Playtime") < 0)
        { PlayerPrefs.SetInt("Playtime", 0); }
        if (PlayerPrefs.GetInt("EarnedMoney") < 0)
        { PlayerPrefs.SetInt("EarnedMoney", 0); }
        if (PlayerPrefs.GetInt("CollectedMoney") < 0)
        { PlayerPrefs.SetInt("CollectedMoney", 0); }
        if (PlayerPrefs.GetInt("SkinIndex") < 0)
        { PlayerPrefs.SetInt("SkinIndex", 0); }

        // LastItem defaults to build index 2, which ShopSceneMechanics maps to Item0.
        if (PlayerPrefs.GetInt("LastItem") <= 0)
        { PlayerPrefs.SetInt("LastItem", 2); }
    }

    // Update is called once per frame
    void Update()
    {

        // Language 1 is English and 2 Turkish; other values keep whatever labels the Text
        // components already hold.
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            distancetitle.text = "Travelled Distance";
            diedtitle.text = "Opened Cases";
            playedtitle.text = "Games Played";
            earnedtitle.text = "Earned Gold";
            collectedtitle.text = "Collected Gold";
            boughttitle.text = "Bought Skins";

            stats.text = "Stats";

        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            distancetitle.text = "Gidilen Mesafe";
            diedtitle.text = "Açılan Kasa";
            playedtitle.text = "Oynanan Oyun";
            earnedtitle.text = "Kazanılan Altın";
            collectedtitle.text = "Toplanan Altın";
            boughttitle.text = "Alınan Top";

            stats.text = "İstatistikler";
        }

        // F0 rounds the float distance to whole meters, so 12.6 shows as 13m.
        distance.text = PlayerPrefs.GetFloat("Distance").ToString("F0") + "m";
        // The diedtitle row displays the CaseOpened count, not the Died counter repaired in Start.
        died.text = PlayerPrefs.GetInt("CaseOpened").ToString();
        played.text = PlayerPrefs.GetInt("Playtime").ToString();
        earned.text = PlayerPrefs.GetInt("EarnedMoney").ToString();
        collected.text = PlayerPrefs.GetInt("CollectedMoney").ToString();
        // SkinIndex is incremented once per purchase in the shop.
        bought.text = PlayerPrefs.GetInt("SkinIndex").ToString();

    }

    public void BackButton()
    {
        SceneManager.LoadScene(1);
    }
}

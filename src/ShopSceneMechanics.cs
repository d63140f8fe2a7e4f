/*
 * Drives one shop scene per item: the active build index minus two picks the item, so scene 3
 * reads and writes "Item1". Each frame it localizes the title, shows money from PlayerPrefs, and
 * sets the buy and select buttons and tick from the saved ownership and selection. Buy and Select
 * change those saved values, which the next Update then reflects. Navigation methods load
 * neighboring build indices or fixed menu scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ShopSceneMechanics : MonoBehaviour
{
    public Text MoneyText;
    /// <summary>
    /// Build index cached once in Start; all item keys and navigation offsets are derived from it.
    /// </summary>
    int currentScene;

    public GameObject buyButton;
    public GameObject Sutopu;
    public GameObject WaterBall;
    public GameObject Tick;

    public Text selectText;
    public Text titleText;

    public GameObject selectButton;
    public Text priceText;
    // Start is called before the first frame update
    void Start()
    {
        currentScene = SceneManager.GetActiveScene().buildIndex;
    }

    public void NextScene()
    {
        SceneManager.LoadScene(currentScene + 1);
    }

    public void PreviousScene()
    {
        SceneManager.LoadScene(currentScene - 1);
    }

    public void LastItemSpecial()
    {
        SceneManager.LoadScene(2);
    }

    public void BackButton()
    {
        // Stats defaults LastItem to 2 when it is not positive, and build index 2 maps to Item0
        // here.
        PlayerPrefs.SetInt("LastItem", currentScene);
        SceneManager.LoadScene(1);
    }
    // Update is called once per frame
    void Update()
    {
        // Language 1 selects English and 2 Turkish; titles exist only for scenes 3 to 6, and any
        // other scene or language leaves titleText unchanged.
        if (PlayerPrefs.GetInt("Language") == 1 && currentScene == 3) { titleText.text = "Football"; }
        if (PlayerPrefs.GetInt("Language") == 2 && currentScene == 3) { titleText.text = "Futbol"; }

        if (PlayerPrefs.GetInt("Language") == 1 && currentScene == 4) { titleText.text = "Basketball"; }
        if (PlayerPrefs.GetInt("Language") == 2 && currentScene == 4) { titleText.text = "Basketbol"; }

        //sun
        if (PlayerPrefs.GetInt("Language") == 1 && currentScene == 5) { titleText.text =  "Sun"; }
        if (PlayerPrefs.GetInt("Language") == 2 && currentScene == 5) { titleText.text = "Güneş"; }

        if (PlayerPrefs.GetInt("Language") == 1 && currentScene == 6) { titleText.text = "Earth"; }
        if (PlayerPrefs.GetInt("Language") == 2 && currentScene == 6) { titleText.text = "Dünya"; }

        MoneyText.text = PlayerPrefs.GetInt("Money").ToString();

        // Owned and currently selected: the select button stays visible but reads Selected, and
        // the tick shows.
        if (PlayerPrefs.GetInt("Item" + (currentScene-2).ToString()) == 1 && PlayerPrefs.GetInt("SelectedItem") == currentScene - 2)
        { selectButton.SetActive(true); 
            if (PlayerPrefs.GetInt("Language") == 1) { selectText.text = "Selected"; } else if (PlayerPrefs.GetInt("Language") == 2) { selectText.text = "Seçildi"; }
            Tick.SetActive(true);
        }
        else
        {
            // Owned but not selected offers Select; an item never bought hides both the select
            // button and the tick. The buy button is only ever hidden here, never shown again.
            if (PlayerPrefs.GetInt("SelectedItem") != currentScene - 2)
            {
                if (PlayerPrefs.GetInt("Item" + (currentScene - 2).ToString()) == 1)
                {
                    Tick.SetActive(false);
                    selectButton.SetActive(true);
                    if (PlayerPrefs.GetInt("Language") == 1) { selectText.text = "Select"; } else if (PlayerPrefs.GetInt("Language") == 2) { selectText.text = "Seç"; }
                }
            }
            if (PlayerPrefs.GetInt("Item" + (currentScene - 2).ToString()) == 0)
            {
                selectButton.SetActive(false);
                Tick.SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("Item" + (currentScene - 2).ToString()) == 1)
        {
            buyButton.SetActive(false);
        }

        
    }

    public void Buy()
    {
        // int.Parse throws if priceText does not hold a plain integer. Example: money 150 and
        // price 100 leave 50, and the item is marked owned.
        if(PlayerPrefs.GetInt("Money") >= int.Parse(priceText.text))
        {
            if (PlayerPrefs.GetInt("Item" + (currentScene - 2).ToString()) != 1)
            {
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - int.Parse(priceText.text));
                PlayerPrefs.SetInt("Item" + (currentScene - 2).ToString(), 1);
                buyButton.SetActive(false);
                // SkinIndex counts purchases and is shown by the stats screen as bought skins.
                PlayerPrefs.SetInt("SkinIndex", PlayerPrefs.GetInt("SkinIndex") + 1);
            }
        }
    }

    public void Select()
    {

        // Selection only changes for an owned item that is not already selected; SelectedItem is
        // the index TextureEditor uses into its textures array.
        if (PlayerPrefs.GetInt("SelectedItem") != currentScene - 2)
        {
            if (PlayerPrefs.GetInt("Item" + (currentScene - 2).ToString()) == 1)
            {

                PlayerPrefs.SetInt("SelectedItem", currentScene - 2);

            }
        }
    }
}

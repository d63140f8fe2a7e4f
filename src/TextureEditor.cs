using UnityEngine;

public class TextureEditor : MonoBehaviour
{
    // Start is called before the first frame update
    public Texture[] textures;
    public int currenttexture;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // SelectedItem indexes textures directly, so textures needs one entry per item, in shop
        // order.
        currenttexture = PlayerPrefs.GetInt("SelectedItem");
        GetComponent<Renderer>().material.mainTexture = textures[currenttexture];
    }
}

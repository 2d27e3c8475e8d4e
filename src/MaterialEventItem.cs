/*
 * Displays an icon tile. One setData shows an icon with a caption. The other shows only the icon,
 * clearing the text, and halves the image's current alpha when the item is not enough.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaterialEventItem : MonoBehaviour
{
    public Text text;
    public Image img;
       
    public const string PREFAB_PATH = "Prefabs/Dialogs/ChatDialog/ItemEvent";

    public void setData(Sprite icon, string text)
    {
        this.text.text = text;
        img.sprite = icon;
    }

    public void setData(Sprite icon,bool isEnough)
    {
        img.sprite = icon;
        text.text = string.Empty;
        if (!isEnough)
        {
            Color colorGray = img.color;
            // The alpha comes from the current colour, so repeated calls with false keep halving
            // it: 1, then 0.5, then 0.25.
            img.color = new Color(colorGray.r, colorGray.g, colorGray.b,colorGray.a/2);
        }
    }

}

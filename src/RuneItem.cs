/*
 * Fills one rune list entry from a server rune object: gem and rune sprites come from the
 * RuneManager path helpers via the rune atlas, labels show time, gem cost and name, and the rune
 * image is tinted by class only when the object carries "fury" or "elite".
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class RuneItem : MonoBehaviour
{
    public Image rune_img;
    public TextMeshProUGUI size_text;
    public Text time_text;
    public TextMeshProUGUI num_material_text;
    public Image material_img;

    public Button choose_button;

    public Color[] colors;


    public void setData(int runeType, int gemType, ISFSObject runeData)
    {
        
        long liveTime = runeData.GetLong("live_time");
        string gemPath = RuneManager.getGemPath(gemType);
        material_img.sprite = AtlasController.instance.runeAtlas.getSpriteByName(gemPath);

        string rune_path = RuneManager.getRunePath(runeType, gemType);
        rune_img.sprite = AtlasController.instance.runeAtlas.getSpriteByName(rune_path);

        // live_time is divided by 1000 before formatting, so 90000 becomes 90.
        time_text.text = GameUtils.formatDateTime(liveTime / 1000, false);
        num_material_text.text = runeData.GetInt("gem_cost").ToString();
        size_text.text = runeData.GetUtfString("rune_name");
        // colors needs at least two entries, index 0 for class 1 and index 1 for class 2; any
        // other class value keeps the image's current color.
        if (runeData.ContainsKey("fury") || runeData.ContainsKey("elite"))
        {

            if (runeData.GetInt(GameDefine.Rune.R_CLASS_INT) == 1)
            {
                rune_img.color = colors[0];
            }
            else if (runeData.GetInt(GameDefine.Rune.R_CLASS_INT) == 2)
            {
                rune_img.color = colors[1];
            }
        }
        else
        {
            // Without this reset, a tint from an earlier setData call on the same component would
            // stay.
            rune_img.color = Color.white;
        }
    }

   
}

/*
 * Shows one entry in the list of defence patterns and tracks whether it is highlighted. setData
 * fills it from a pattern record and keeps the pattern's id and scroll cost. A click goes to
 * ClanWarDefPatternController, which then calls onPatternItemClick on every item so that only the
 * matching one stays highlighted.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class ClanWarDefPattern : MonoBehaviour
{
    public Text name;
    public Image icon;
    public Transform selected;
    public Color evenColor;
    public Image bg;

    public Sprite[] spriteIcons;

    public int patternId { get; private set; }
    public int scrollCost { get; private set; }
    public void setData(int index, ISFSObject data)
    {
        name.text = data.GetUtfString("war_name");
        // An index beyond the sprite array falls back to the first sprite. With 3 sprites, index 5
        // shows spriteIcons[0].
        if (index > spriteIcons.Length - 1)
        {
            icon.sprite = spriteIcons[0];
        }
        else
        {
            icon.sprite = spriteIcons[index];
        }
        patternId = data.GetInt("id");
        scrollCost = data.GetInt("intel10");
        setSelected(false);
    }
    private void setSelected(bool enable)
    {
        selected.gameObject.SetActive(enable);
    }
    public void onClick()
    {
        ClanWarDefPatternController.instance.notifyPatternItemClick(patternId, scrollCost);
    }
    public void onPatternItemClick(int patternId)
    {
        setSelected(false);
        // Each item clears itself first, so that the item with the matching id is the only one
        // left highlighted.
        if (this.patternId == patternId)
        {
            setSelected(true);
        }
    }
    public void setTheEvenItem()
    {
        bg.color = evenColor;
    }
}

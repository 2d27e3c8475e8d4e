/*
 * Lets the player step each of three logo layers (background, middle, foreground) through IDs 1 to
 * 15 with a live preview, then hands the chosen IDs back to a SetClanInfo panel.
 * SetClanInfo.editLogo calls setData with its current IDs and then show. Next and Back move one
 * layer, refresh that layer's preview images from ClanManager and update its "n/15" counter.
 * editFinish hides this panel, pushes the IDs into SetClanInfo.changeLogo and reopens that panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class EditClanLogo : MonoBehaviour
{

    public Button finish;
    public SetClanInfo setClanInfo;

    /// <summary>
    /// Every Image in this array gets the same background sprite whenever backgroundID changes; the
    /// middle and foreground arrays work the same way.
    /// </summary>
    public Image[] Edit_Background;
    public Text editBackground;

    public Image[] Edit_Foreground;
    public Text editForeground;

    public Image[] Edit_Middle;
    public Text editMiddle;

    [Header("Text")]
    public Text backgroundText;
    public Text crestText;
    public Text borderText;
    public Text prefviewText;
    public Text acceptText;

    /// <summary>
    /// Current 1-based selections, kept in 1..15 by Next and Back; they stay 1 until setData
    /// overwrites them.
    /// </summary>
    int backgroundID = 1;
    int middleID = 1;
    int foregroundID = 1;

    #region PUBLIC METHODS
    /// <summary>
    /// Values are stored as given with no range check, and all three previews and counters are
    /// refreshed at once.
    /// </summary>
    public void setData(int BgID, int middleId, int foregroundId)
    {
        backgroundID = BgID;
        middleID = middleId;
        foregroundID = foregroundId;

        editBackground.text = backgroundID + "/15";
        editMiddle.text = middleID + "/15";
        editForeground.text = foregroundID + "/15";

        changeSpriteAll();
    }

    public void show()
    {
        gameObject.SetActive(true);
        setLanguage4Dialog();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    private void setLanguage4Dialog()
    {
        backgroundText.text = new BackgroundTextLanguage().getText();
        crestText.text = new CrestTextLanuguage().getText();
        borderText.text = new BorderTextLanguage().getText();
        prefviewText.text = new PreviewTextLanguage().getText();
        acceptText.text = new AcceptLanguage().getText();
    }

    /// <summary>
    /// The action string picks the layer; any other string only plays the click sound.
    /// </summary>
    public void Next(string action)
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        if(action.Equals("background"))
        {
            // Wraps upward: 7 % 15 + 1 = 8, and 15 % 15 + 1 = 1.
            backgroundID = backgroundID % 15 + 1;
            changeBGSprite();
            editBackground.text = backgroundID + "/15";
        }
        else if(action.Equals("middle"))
        {
            middleID = middleID % 15 + 1;
            changeMDSprite();
            editMiddle.text = middleID + "/15";
        }
        else if(action.Equals("foreground"))
        {
            foregroundID = foregroundID % 15 + 1;
            changeFGSprite();
            editForeground.text = foregroundID + "/15";
        }
    }

    public void Back(string action)
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        if (action.Equals("background"))
        {
            // Wraps downward: 1 becomes 0, which is reset to 15.
            backgroundID--;
            if (backgroundID < 1) backgroundID = 15;
            changeBGSprite();
            editBackground.text = backgroundID + "/15";
        }
        else if (action.Equals("middle"))
        {
            middleID--;
            if (middleID < 1) middleID = 15;
            changeMDSprite();
            editMiddle.text = middleID + "/15";
        }
        else if (action.Equals("foreground"))
        {
            foregroundID--;
            if (foregroundID < 1) foregroundID = 15;
            changeFGSprite();
            editForeground.text = foregroundID + "/15";
        }
    }

    /// <summary>
    /// Call SetClanInfo.changeLogo & show()
    /// </summary>
    public void editFinish()
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        hide();
        // Arguments go in background, middle, foreground order, which matches changeLogo(BG, MD,
        // FG).
        setClanInfo.changeLogo(backgroundID, middleID, foregroundID);
        setClanInfo.show();
    }
    #endregion

    #region PRIVATE METHODS
    private void changeSpriteAll()
    {
        changeBGSprite();
        changeMDSprite();
        changeFGSprite();
    }

    private void changeBGSprite()
    {
        for (int i = 0; i < Edit_Background.Length; i++)
        {
            // ClanManager is asked for the sprite once per Image inside the loop.
            Edit_Background[i].sprite =  ClanManager.getLogoBackground(backgroundID);
        }
    }

    private void changeMDSprite()
    {
        for (int i = 0; i < Edit_Middle.Length; i++)
        {
            Edit_Middle[i].sprite = ClanManager.getLogoMiddle(middleID);
        }
    }

    private void changeFGSprite()
    {
        for (int i = 0; i < Edit_Foreground.Length; i++)
        {
            Edit_Foreground[i].sprite = ClanManager.getLogoForeground(foregroundID);
        }
    }

    #endregion

}

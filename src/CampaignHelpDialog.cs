/*
 * Fills a campaign help screen with translated text once, when Unity calls Start. The screen has a
 * title and three pairs of a heading and an explanation, each read from its own language adapter's
 * getText.
 */
using UnityEngine;
using UnityEngine.UI;

public class CampaignHelpDialog : MonoBehaviour {
    [Header("Text Lanuage")]
    public Text title;
    public Text note1;
    public Text text1;
    public Text note2;
    public Text text2;
    public Text note3;
    public Text text3;

    void Start() {
        setLanguage4Dialog();
    }

    /// <summary>
    /// Each Text field must be assigned in the Inspector; otherwise this assignment fails at Start.
    /// </summary>
    private void setLanguage4Dialog() {
        title.text    = new TitleCampaignHelpLanguage().getText();
        note1.text    = new CampaignBaseLanguage().getText();
        text1.text    = new Text1CampaignHelpLanguage().getText();
        note2.text    = new ClanPointLanguage().getText();
        text2.text    = new Text2CampaignHelpLanguage().getText();
        note3.text    = new StrategicPointLanguage().getText();
        text3.text    = new Text3CampaignHelpLanguage().getText();
    }
}

/*
 * Fills the troop-change help dialog's title and six labels with localized text when the component
 * starts. Each label's text comes from getText on a new instance of the matching language adapter.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeTroopHelpDialog : MonoBehaviour {

	[Header("Text Language")]
	public Text title;
	public Text text1;
	public Text text2;
	public Text text3;
	public Text text4;
	public Text text5;
	public Text text6;


	// Use this for initialization
	void Start () {
		// Start runs once, so the labels keep that text until the object is started again. Every
		// Text field must be assigned in the Inspector, or the assignment throws a
		// NullReferenceException.
		setLanguage4Dialog ();
	}

	private void setLanguage4Dialog()
	{
		title.text = new TitleChangeTroopHelpLanguage ().getText();
		text1.text = new Text1ChangeTroopHelpLanguage ().getText();
		text2.text = new Text2ChangeTroopHelpLanguage ().getText();
		text3.text = new Text3ChangeTroopHelpLanguage ().getText();
		text4.text = new Text4ChangeTroopHelpLanguage ().getText();
		text5.text = new Text5ChangeTroopHelpLanguage ().getText();
		text6.text = new Text6ChangeTroopHelpLanguage ().getText();
	}
		
}

/*
 * Fills a social-link mail row: sets the shared link caption and the given icon, then chooses,
 * from the item type, the note text and the page the link button opens.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class MailSocialItem : Tacticsoft.TableViewCell
{
	public Button btnLink;
	public Text txtSocial;
	public Text txtLink;
	public Image image;

	public void setData(SocialItemType itemType, Sprite sprite)
	{
		txtLink.text = new LinkMailBoxLanguage().getText();
		image.sprite = sprite;
		// Listeners are cleared first because cells are reused; without this, each setData call
		// would add another OpenURL handler. Item types other than the two handled leave the
		// button with no action.
		btnLink.onClick.RemoveAllListeners();

		if (itemType.Equals(SocialItemType.Facebook)) {
			txtSocial.text = new NoteFacebookLanguage().getText();
			btnLink.onClick.AddListener(delegate {
                Application.OpenURL("https://www.facebook.com/RisingWarriorsGame/");
			});
		} 
		else if(itemType.Equals(SocialItemType.Reddit)) {
			txtSocial.text = new NoteRedditLanguage().getText();
			btnLink.onClick.AddListener(delegate {
				Application.OpenURL("https://www.reddit.com/r/RisingWarriors/");
			});
		}
	}
}

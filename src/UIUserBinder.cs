/*
 * Assigning a user copies its nickname, vp, xp, level and online state into whichever UI fields
 * are set, skipping unset ones. Values are read at assignment time, so the display does not follow
 * later changes to the user object.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class UIUserBinder : MonoBehaviour {

    [SerializeField]
    private Text nicknameText;
    [SerializeField]
    private Text vpText;
    [SerializeField]
    private Text xpText;
    [SerializeField]
    private Text levelText;
    [SerializeField]
    private EnableDisableImage onlineImage;
    [SerializeField]
    private GameObject onlineSign;


	public SFSUser sfsUser { set {
			if (nicknameText != null) {
				nicknameText.text = value.nickname;
			}
			if (vpText != null) {
				vpText.text = value.vp.ToString();
			}
			if (xpText != null) {
				xpText.text = value.xp.ToString();
			}
			if (levelText != null) {
				// Level is derived from xp inside SFSUser rather than read from its own field.
				levelText.text = value.level.ToString();
			}
			if (onlineImage != null) {
				onlineImage.enableImage = value.isOnline;
			}
            if (onlineSign != null)
            {
                onlineSign.SetActive(value.isOnline);
            }
		} }
}

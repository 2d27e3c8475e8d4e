using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tells the player the diamonds are not enough and offers the diamond shop.
/// </summary>
public class GetMoreDiamondDialog : BaseDialog {
	const string PREFAB_PATH = "Prefabs/Dialogs/GetMoreDiamondDialog/GetMoreDiamondDialog";
	public Text text_Title;

	public static GetMoreDiamondDialog static_show (Transform parent) {
		GameObject go = Instantiate (Resources.Load<GameObject> (PREFAB_PATH));
		new SetParentJob (go.transform, parent).exe ();
		GetMoreDiamondDialog dialog = go.GetComponent<GetMoreDiamondDialog> ();
		dialog.text_Title.text = new GetMoreLanguage ().getText ();
		return dialog;
	}

	/// <summary>
	/// "OkButton" opens the diamond shop; any button closes the dialog.
	/// </summary>
	public void clickOn (GameObject go) {
		SoundEffectController.spawn0 (SoundType.Button2);
		if ("OkButton".Equals (go.name)) {
			ShopDialog.getIns ().show (OverlayCanvasController.getIns ().transform, ShopDialog.TypeShop.Diamond);
		}
		closeDialog (gameObject);
	}
}

/*
 * Dialog that sells spell mana for diamonds. On start it shows the diamond price, in red when the
 * player cannot afford it. Buying either opens the diamond shop or closes the dialog and calls
 * GlobalService.buySpellMana.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class BuyMana : BaseDialog {
	public Text textDiamon;

	[Header("")]
	public Text title_text;
	public Text note_text;

	void Start(){
		setData ();
	}

	public void clickOn(GameObject go){
		if ("CloseButton".Equals(go.name)) {
			SoundEffectController.spawn0 (SoundType.Button2, false);
			closeDialog (gameObject);
		}
	}

	public void clickBuy (){
		var diamond = GameUtils.getDiamond2Buy20Mana ();
		// When the player is short of diamonds, the diamond shop opens over the overlay canvas and
		// this dialog stays open.
		if (!SmartFoxConnection.isEnoughDiamond (diamond)) {
			// hien thi dialog mua kc.
			var shopDialog = ShopDialog.getIns ();
			shopDialog.show(OverlayCanvasController.getIns ().transform, ShopDialog.TypeShop.Diamond);
		} else {
            closeDialog(gameObject);
            GlobalService.buySpellMana();
		}
	}

	public void setData(){
		setLanguage4Dialog ();
		int valueDiamond = GameUtils.getDiamond2Buy20Mana ();
		textDiamon.text = valueDiamond.ToString ();
		// This is the same affordability check clickBuy uses, so red text means a buy click will
		// open the shop instead.
		if (!SmartFoxConnection.isEnoughDiamond (valueDiamond)) {
			textDiamon.color = Color.red;
		} else {
			textDiamon.color = Color.white;
		}
	}

    private void setLanguage4Dialog()
    {
        title_text.text = new TitleBuyManaLanguage().getText();
        note_text.text = new NoteBuyManaLanguage().getText();
    }
}

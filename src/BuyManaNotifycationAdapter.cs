/*
 * Produces a warning telling the player that buying mana does not apply while fighting the Red
 * Castle, with one fixed text for each of twelve languages. Nothing is stored and every getter
 * returns a literal, so any two instances give identical output.
 */
using UnityEngine;

public class BuyManaNotifycationAdapter : BaseNotificationAdapter {

	public BuyManaNotifycationAdapter() {

	}

	protected override string getEnglishText() {
		return "Buy Mana is not applied when you fight Red Castle!";
	}

	/// <summary>
	/// The getters are independent of one another, and the choice of which one to call is not made
	/// in this class.
	/// </summary>
	protected override string getVietNamText() {
		return "Mua Mana không được áp dụng khi đánh lâu đài đỏ!";
	}

	protected override string getSpanishText() {
		return "¡La compra de mana no se aplica cuando usted pelea con castillo rojo!";
	}

	protected override string getRussianText() {
		return "Невозможно купить ману во время атаки на Красный Замок!";
	}

	protected override string getItalianText() {
		return "Non puoi comprare Mana quando combatti contro il Castello Rosso!";
	}

	protected override string getChineseSimpleText() {
		return "当你打红城堡时，买法力不适用！";
	}

	protected override string getChineseTradText() {
		return "當你打紅城堡時，買法力不適用！";
	}

	protected override string getJapaneseText() {
		return "赤の城と戦うときに購入マナは適用されません！";
	}

	protected override string getGermanText() {
		return "Kaufen von Mana kann nicht ausgeführt werden, wenn Du mit dem Roten Schloss kämpfst! ";
	}

	protected override string getFrenchText() {
		return "Acheter du Mana n'est pas possible lorsque vous combattez le Château Rouge !";
	}

	protected override string getDutchText() {
		return "Het kopen van mana wordt niet toegepast als je rode kastelen bevecht!";
	}

	protected override string getTurkishText() {
		return "Kızıl Kaleyle savaşırken Mana alamazsınız!";
	}

	/// <summary>
	/// Marked as a warning, the same level the other refusal texts in this set use.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}

/*
 * Warns that a clan name has to be entered, with one fixed text for each of twelve languages. No
 * state is held, and each getter returns a literal.
 */
using UnityEngine;

public class EmptyClanNameNotificationAdapter : BaseNotificationAdapter {
	
	/// <summary>
	/// No arguments: the message has no name to show, since the name field was empty.
	/// </summary>
	public EmptyClanNameNotificationAdapter() {

	}

	protected override string getEnglishText() {
		return "Please enter a clan name.";
	}

	protected override string getSpanishText() {
		return "Ingrese un nombre de clan.";
	}

	protected override string getRussianText() {
		return "Пожалуйста, введите название клана.";
	}

	protected override string getItalianText() {
		return "Inserisci il nome del clan";
	}

	protected override string getChineseSimpleText() {
		return "请输入氏族名称。";
	}

	protected override string getChineseTradText() {
		return "請輸入氏族名稱。";
	}

	protected override string getJapaneseText() {
		return "クランの名前を入力してください。";
	}

	protected override string getGermanText() {
		return "Bitte einen Clan-Namen eingeben. ";
	}

	protected override string getFrenchText() {
		return "Veuillez entrer un nom de clan.";
	}

	protected override string getVietNamText() {
		return "Vui lòng nhập tên clan";
	}

	protected override string getDutchText() {
		return "Voer een clannaam in.";
	}

	protected override string getTurkishText() {
		return "Lütfen bir klan ismi gir.";
	}

	/// <summary>
	/// Warning, so the empty-name case is shown the same way as the other input refusals.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}

/*
 * Warns that the account could not be connected, with one fixed text for each of twelve languages.
 * No state is kept, and each getter returns a literal, so the message gives no reason for the
 * failure.
 */
using UnityEngine;

public class CannotConnectAccountNotificationAdapter : BaseNotificationAdapter {

	/// <summary>
	/// Takes nothing, because the text is the same whatever caused the connection to fail.
	/// </summary>
	public CannotConnectAccountNotificationAdapter() {

	}

	protected override string getEnglishText() {
		return "Cannot Connect Account";
	}

	protected override string getVietNamText() {
		return "Không thể kết nối với tài khoản";
	}

	protected override string getSpanishText() {
		return "No se puede conectar la cuenta";
	}

	protected override string getRussianText() {
		return "Невозможно подключиться к учётной записи";
	}

	protected override string getItalianText() {
		return "Impossibile Connettere Account";
	}

	protected override string getChineseSimpleText() {
		return "无法连接帐户";
	}

	protected override string getChineseTradText() {
		return "無法連接帳戶";
	}

	protected override string getJapaneseText() {
		return "アカウントを接続できません";
	}

	protected override string getGermanText() {
		return "Verbindung zum Konto konnte nicht hergestellt werden ";
	}

	protected override string getFrenchText() {
		return "Impossible de connecter le compte";
	}

	protected override string getDutchText() {
		return "Kan account niet verbinden";
	}

	protected override string getTurkishText() {
		return "Hesap Bağlanılamıyor";
	}

	/// <summary>
	/// Warning, since this reports a failed action and not a status update.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}

/*
 * Gives a server-lock warning with fixed texts in nine languages. Vietnamese, Dutch and Turkish
 * have no override here, so those languages use whatever BaseNotificationAdapter returns. No state
 * is held, and each getter returns a literal.
 */
using UnityEngine;

public class ClanLockNotifycationAdapter : BaseNotificationAdapter {

	/// <summary>
	/// No arguments; the text says nothing about how long the lock lasts.
	/// </summary>
	public ClanLockNotifycationAdapter() {

	}

	protected override string getEnglishText() {
		return "Server Lock!";
	}

	protected override string getSpanishText() {
		return "¡Bloqueo del servidor!";
	}

	protected override string getRussianText() {
		return "Блокировка сервера!";
	}

	protected override string getItalianText() {
		return "Blocco del server!";
	}

	protected override string getChineseSimpleText() {
		return "服务器锁定！";
	}

	protected override string getChineseTradText() {
		return "服務器鎖定！";
	}

	protected override string getJapaneseText() {
		return "サーバーロック！";
	}

	protected override string getGermanText() {
		return "Serververriegelung! ";
	}

	protected override string getFrenchText() {
		return "Verrouillage du serveur!";
	}

	/// <summary>
	/// Warning level, because the lock blocks what the player is doing.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}

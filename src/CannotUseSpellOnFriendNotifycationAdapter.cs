/*
 * Warns the player that this spell must target the enemy army, with one fixed text for each of
 * twelve languages. It is the counterpart of CannotUseSpellOnEnemyNotifycationAdapter. No state is
 * held, and each getter returns a literal.
 */
using UnityEngine;

public class CannotUseSpellOnFriendNotifycationAdapter : BaseNotificationAdapter {

	/// <summary>
	/// No arguments; the text says which side to target but does not name the spell.
	/// </summary>
	public CannotUseSpellOnFriendNotifycationAdapter() {
	
	}

	protected override string getEnglishText() {
		return "Target this spell on enemy army.";
	}

	protected override string getVietNamText() {
		return "Dùng loại phép này trên lính của đối thủ.";
	}

	protected override string getSpanishText() {
		return "Dirija este hechizo al ejército enemigo.";
	}

	protected override string getRussianText() {
		return "Используйте это заклинание на вражеской армии.";
	}

	protected override string getItalianText() {
		return "Lancia questo incantesimo su un esercito nemico.";
	}

	protected override string getChineseSimpleText() {
		return "瞄准这个敌人的咒语。";
	}

	protected override string getChineseTradText() {
		return "瞄準這個敵人的咒語。";
	}

	protected override string getJapaneseText() {
		return "この呪文の対象とする敵を選んでください";
	}

	protected override string getGermanText() {
		return "Mit diesem Zauber auf die feindlichen Armeen zielen. ";
	}

	protected override string getFrenchText() {
		return "Ciblez ce sort sur l'armée ennemi.";
	}

	protected override string getDutchText() {
		return  "Richt deze betovering op vijandelijk wild.";
	}

	protected override string getTurkishText() {
		return "Bu büyüyü düşman ordusunun üstüne hedefle.";
	}

	/// <summary>
	/// Warning, kept the same as the counterpart so that both wrong-target cases look alike.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}

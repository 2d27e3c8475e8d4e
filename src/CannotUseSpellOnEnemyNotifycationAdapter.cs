/*
 * Warns the player that this spell must target their own army, with one fixed text for each of
 * twelve languages. It pairs with CannotUseSpellOnFriendNotifycationAdapter, which gives the
 * opposite instruction. No state is held, and each getter returns a literal.
 */
using UnityEngine;

public class CannotUseSpellOnEnemyNotifycationAdapter : BaseNotificationAdapter {

	/// <summary>
	/// No arguments, so the text does not name the spell; the caller picks this class or its
	/// friend-side counterpart according to which side was targeted.
	/// </summary>
	public CannotUseSpellOnEnemyNotifycationAdapter() {
	
	}

	protected override string getEnglishText() {
		return "Target this spell on your army.";
	}

	protected override string getVietNamText() {
		return "Dùng loại phép này trên lính của ta.";
	}

	protected override string getSpanishText() {
		return "Dirija este hechizo al ejército amigo.";
	}

	protected override string getRussianText() {
		return "Используйте это заклинание на союзной армии.";
	}

	protected override string getItalianText() {
		return "Lancia questo incantesimo su un esercito amico.";
	}

	protected override string getChineseSimpleText() {
		return "将这个咒语瞄准友军。";
	}

	protected override string getChineseTradText() {
		return "將這個咒語瞄準友軍。";
	}

	protected override string getJapaneseText() {
		return "この呪文の対象とする仲間を選んでください";
	}

	protected override string getGermanText() {
		return "Mit diesem Zauber auf die befreundeten Armeen zielen. ";
	}

	protected override string getFrenchText() {
		return "Ciblez ce sort sur l'armée amie.";
	}

	protected override string getDutchText() {
		return  "Richt deze betovering op vriendelijk leger..";
	}

	protected override string getTurkishText() {
		return "Bu büyüyü dost ordusuna hedefle.";
	}

	/// <summary>
	/// Warning, the same level as the opposite-target message.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}

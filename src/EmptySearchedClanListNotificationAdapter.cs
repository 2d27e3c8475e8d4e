/*
 * Warns that a clan search found no matches, with one fixed text for each of twelve languages. The
 * search terms are not stored or shown, and each getter returns a literal.
 */
using UnityEngine;

public class EmptySearchedClanListNotificationAdapter : BaseNotificationAdapter {

	/// <summary>
	/// Takes nothing, so the caller does not need to pass the query that returned no results.
	/// </summary>
	public EmptySearchedClanListNotificationAdapter() {

	}

	protected override string getEnglishText() {
		return "Oops, no clan matches with your request!";
	}

	protected override string getSpanishText() {
		return "¡Ups, no hay clan que coincida con su solicitud!";
	}

	protected override string getRussianText() {
		return "Ой! По вашему запросу не найдено ни одного клана!";
	}

	protected override string getItalianText() {
		return "Oops, nessun nome corrisponde alla tua ricerca!";
	}

	protected override string getChineseSimpleText() {
		return "糟糕，没有任何氏族符合你的要求！";
	}

	protected override string getChineseTradText() {
		return "糟糕，沒有任何氏族符合你的要求！";
	}

	protected override string getJapaneseText() {
		return "該当するクランがありません！";
	}

	protected override string getGermanText() {
		return "Oops, kein Clan entspricht Deiner Suche! ";
	}

	protected override string getFrenchText() {
		return "Aucun clan ne correspond à votre requête !";
	}

	protected override string getVietNamText() {
		return "Rất tiếc, không có Clan phù hợp với từ khóa của bạn!";
	}

	protected override string getDutchText() {
		return "Oeps, geen clan komt overeen met jouw verzoek!";
	}

	protected override string getTurkishText() {
		return "Hay aksi, hiçbir klan senin talebinle uyuşmuyor!";
	}

	/// <summary>
	/// Warning level, although an empty result is not an error condition in itself.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}

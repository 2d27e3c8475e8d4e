/*
 * Supplies a fixed wait message, shown while a building's completion is being processed, in twelve
 * languages through the BaseNotificationAdapter text hooks, and tags it as info. No state is held
 * and every getter returns a literal, so an instance can be created and queried at any time and in
 * any order.
 */
using UnityEngine;

public class BuildingSendingFinishNotificationAdapter : BaseNotificationAdapter {

	/// <summary>
	/// Takes no arguments because none of the twelve texts depends on which building is finishing.
	/// </summary>
	public BuildingSendingFinishNotificationAdapter() {

	}

	protected override string getEnglishText() {
					return "Hold on some seconds while processing the building completion";
	}

	protected override string getSpanishText() {
					return "Espere unos segundos mientras se procesa la finalización de la edificación";
	}

	protected override string getRussianText() {
					return "Подождите, здание строится";
	}

	protected override string getItalianText() {
					return "Aspetta qualche secondo mentre processiamo il completamento dell'edificio";
	}

	protected override string getChineseSimpleText() {
					return "在处理建筑物完成时，持续几秒钟";
	}

	protected override string getChineseTradText() {
					return "在處理建築物完成時，持續幾秒鐘";
	}

	protected override string getJapaneseText() {
					return "建物の建造中です、しばらくお待ちください";
	}

	protected override string getGermanText() {
					return "Bitte ein paar Sekunden abwarten, bis die Fertigstellung des Gebäudes bearbeitet wird ";
	}

	protected override string getFrenchText() {
					return "Attendez quelques secondes pendant le traitement de l'achèvement du bâtiment";
	}

	protected override string getDutchText() {
					return "Houd enkele seconden vast tijdens het verwerken van de voltooiing van het gebouw";
	}

	protected override string getVietNamText() {
					return "Chờ một vài giây trong khi xử lý việc hoàn thành xây dựng";
	}

	protected override string getTurkishText() {
					return "Bina tamamlama işlemi sırasında birkaç saniye bekleyin";
	}

	/// <summary>
	/// Info rather than warning, so this sits with the progress and status messages here and not
	/// with the refusals.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.info;
	}
}

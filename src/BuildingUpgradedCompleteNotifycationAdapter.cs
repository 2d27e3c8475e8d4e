/*
 * Builds an info notification saying that a building upgrade has finished, with the building's
 * name and new level placed into a per-language template. The constructor captures both values
 * once, and each language getter formats them again on every call. The texts therefore always show
 * the values given at construction.
 */
using UnityEngine;

public class BuildingUpgradedCompleteNotifycationAdapter : BaseNotificationAdapter {

	/// <summary>
	/// Passed as format argument {0}; it is an argument, so any braces inside it are printed
	/// literally, and a null name prints as nothing.
	/// </summary>
	private string buildingName;
	/// <summary>
	/// Passed as argument {1} and printed as a plain number; it is not range-checked, so 0 or a
	/// negative level appears as given.
	/// </summary>
	private int buildingLevel;

	public BuildingUpgradedCompleteNotifycationAdapter(string buildingName, int buildingLevel) {
		this.buildingName = buildingName;
		this.buildingLevel = buildingLevel;
	}

	protected override string getEnglishText() {
					// For example, ("Barracks", 3) yields "Upgraded Barracks level 3 complete.".
					return string.Format("Upgraded {0} level {1} complete.", buildingName, buildingLevel);
	}

	protected override string getSpanishText() {
					return string.Format("Mejorado {0} nivel {1} completo.", buildingName, buildingLevel);
	}

	protected override string getRussianText() {
					return string.Format("Улучшение {0} уровень {1} получен.", buildingName, buildingLevel);
	}

	protected override string getItalianText() {
					return string.Format("Aggiornamento {0} al livello {1} completato.", buildingName, buildingLevel);
	}

	protected override string getChineseSimpleText() {
					return string.Format("升级{0}级别{1}完成。", buildingName, buildingLevel);
	}

	protected override string getChineseTradText() {
					return string.Format("升級{0}級別{1}完成。", buildingName, buildingLevel);
	}

	protected override string getJapaneseText() {
					return string.Format("{0}レベル{1}へのアップグレードが完了しました。", buildingName, buildingLevel);
	}

	protected override string getGermanText() {
					return string.Format("Verbesserung {0} Level {1} abgeschlossen.", buildingName, buildingLevel);
	}

	protected override string getFrenchText() {
					return string.Format("Amélioration {0} niveau {1} terminée.", buildingName, buildingLevel);
	}

	protected override string getDutchText() {
					return string.Format("Opwaarderen {0} niveau {1} voltooid.", buildingName, buildingLevel);
	}

	protected override string getVietNamText() {
					return string.Format("Nâng cấp {0} level {1} hoàn thành.", buildingName, buildingLevel);
	}

	protected override string getTurkishText() {
					// Turkish puts the level before the name by using {1} ahead of {0}:
					// ("Barracks", 3) gives "Seviye 3 Barracks geliştirmesi tamamlandı.". The
					// arguments must still be passed name first and level second.
					return string.Format("Seviye {1} {0} geliştirmesi tamamlandı.", buildingName, buildingLevel);
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.info;
	}
}

/// <summary>
/// Holds the warning shown when no building is waiting to be completed, translated into twelve
/// languages, and reports warning severity so show() posts it through NotifyController. Each
/// translation is a separate virtual override, so the order of the methods has no effect.
/// </summary>
public class BuildingFinishIdInvalidNotificationAdapter : BaseNotificationAdapter
{

	/// <summary>
	/// The other translations should keep this meaning: nothing is in progress to be finished.
	/// </summary>
	protected override string getEnglishText()
	{
		return "There is no building waiting for completion.";
	}

	protected override string getVietNamText()
	{
		return "Không có nhà đang trong quá trình hoàn tất.";
	}

	protected override string getSpanishText()
	{
		return "No hay edificación esperando por ser completada.";
	}

	protected override string getRussianText()
	{
		return "Нет недостроенных зданий.";
	}

	protected override string getItalianText()
	{
		return "Non c'è nessun edificio che attende di essere completato.";
	}

	protected override string getChineseSimpleText()
	{
		return "没有建筑物等待完成。";
	}

	protected override string getChineseTradText()
	{
		return "沒有建築物等待完成。";
	}

	protected override string getJapaneseText()
	{
		return "完成待ちの建物はありません。";
	}

	protected override string getGermanText()
	{
		return "Es gibt kein Gebäude, das auf seine Fertigstellung wartet. ";
	}

	protected override string getFrenchText()
	{
		return "Aucun bâtiment n'est en attente d'achèvement.";
	}

	protected override string getDutchText()
	{
		return "Er wacht geen gebouw op voltooiing.";
	}

	protected override string getTurkishText()
	{
		return "Tamamlanmayı bekleyen hiçbir bina yok.";
	}

	/// <summary>
	/// This is warning rather than the info default from BaseNotificationAdapter.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.warning;
	}
}

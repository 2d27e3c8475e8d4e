/// <summary>
/// Returns the warning that the selected unit has already been transformed. It uses one constant
/// string for each of the twelve overridden BaseNotificationAdapter language getters. There are no
/// fields and the constructor is empty, so every instance gives identical text. Languages without
/// an override get the base class result. The notification category is always warning, whichever
/// language's text is chosen.
/// </summary>
public class UnitIsElitedNotifycationAdapter : BaseNotificationAdapter
{
	public UnitIsElitedNotifycationAdapter ()
	{		
	}

	protected override string getEnglishText() {
        return "This unit was already transformed!";
	}
	
	protected override string getVietNamText()
	{
		return "Con lính này đã được biến hóa!";
	}

	protected override string getSpanishText ()
	{
        return "¡Esta unidad ya estaba transformada!";
	}
	
	protected override string getRussianText ()
	{
        return "Этот юнит уже был преобразован!";
	}
	
	protected override string getItalianText ()
	{
        return "Questa unità è già stata trasformata!";
	}
	
	protected override string getChineseSimpleText ()
	{
        return "这个单位已经转变了！";
	}
	
	protected override string getChineseTradText ()
	{
        return "這個單位已經轉變了";
	}
	
	protected override string getJapaneseText ()
	{
        return "この部隊は既に変身しました！";
	}

	protected override string getGermanText ()
	{
		return "Diese Einheit wurde bereits transformiert! ";
	}

	protected override string getFrenchText ()
	{
		return "Cette unité était déjà transformée !";
	}

    protected override string getDutchText()
    {
        return "Dit apparaat was al getransformeerd !.";
    }

    protected override string getTurkishText()
    {
        return "Bu birim zaten dönüştürüldü!";
    }

    public override NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.warning;
	}
}

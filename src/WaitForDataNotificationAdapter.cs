/*
 * Gives the informational text asking the player to wait while data loads. It uses one constant
 * string per overridden BaseNotificationAdapter language getter and keeps no fields, so every
 * instance returns the same text. Languages with no override here fall back to the base class.
 */
using UnityEngine;

public class WaitForDataNotificationAdapter : BaseNotificationAdapter 
{
	public WaitForDataNotificationAdapter ()
	{		
	}
	protected override string getEnglishText()
	{
		return "Please wait for loading data!";
	}
	
	protected override string getVietNamText()
	{
		return "Đang xử lý dữ liệu,vui lòng chờ đợi!";
	}

	protected override string getSpanishText ()
	{
		return "¡Por favor, espere a cargar los datos!";
	}
	
	protected override string getRussianText ()
	{
		return "Загрузка данных. Пожалуйста, подождите!";
	}
	
	protected override string getItalianText ()
	{
		return "Si prega di attendere il caricamento dei dati!";
	}
	
	protected override string getChineseSimpleText ()
	{
		return "请等待加载数据！";
	}
	
	protected override string getChineseTradText ()
	{
		return "請等待加載數據！";
	}
	
	protected override string getJapaneseText ()
	{
		return "データの読み込みをお待ちください！";
	}

	protected override string getGermanText ()
	{
		// The German string ends with a space, and that space is returned as part of the text.
		return "Bitte warten, bis die Daten geladen werden! ";
	}

	protected override string getFrenchText ()
	{
		return "Veuillez attendre le chargement des données !";
	}

    protected override string getDutchText()
    {
        return "Wacht alstublieft op het laden van gegevens!";
    }

    protected override string getTurkishText()
    {
        return "Lütfen verilerin yüklenmesi için bekle!";
    }

    public override NotifyController.NotifyType getNotificationType()
	{
		// The category is info for every language.
		return NotifyController.NotifyType.info;
	}
}

/// <summary>
/// Builds the confirmation prompt for spending scrolls to start a 24-hour campaign, in twelve
/// languages. The constructor takes the scroll count once and stores it. Whichever override is
/// called inserts that count into its sentence. The string is rebuilt on each call, but the number
/// stays fixed for the life of the instance.
/// </summary>
public class NoteStartCampaignLanguage :BaseLanguageAdapter
{
	/// <summary>
	/// Scroll count shown in the prompt. Only the constructor sets it, so a different cost needs a
	/// new instance.
	/// </summary>
	private int scrolls;

	public NoteStartCampaignLanguage(int scroll)
	{
		scrolls = scroll;
	}

	protected override string getEnglishText ()
	{
		// Both the concatenation here and the $ interpolation in later overrides format the int
		// through ToString. For example, scrolls = 5 yields 'Spend 5 Scrolls to the campaign?
		// ...'. Zero or negative values are printed as they are, since nothing checks them.
		return "Spend "+scrolls +" Scrolls to the campaign? Note: The campaign always lasts 24 hours. You can start a new one only after the previous one has ended";
	}

	protected override string getSpanishText ()
	{
		return "¿Utilizar "+scrolls+" rollos para iniciar la campaña? Nota: La campaña siempre dura 24 horas. Solo puedes iniciar una nueva operación luego de que la anterior ha finalizado.";
	}

	protected override string getRussianText ()
	{
		return "Использовать "+scrolls+" Свитков для начала кампании? Примечание: продолжительность кампании всегда составляет 24 часа. Новую операцию можно начать только после завершения предыдущей";
	}

	protected override string getItalianText ()
	{
		return $"Usa {scrolls} Pergamene per iniziare la campagna? Nota che la ampagna si chiude sempre in 24 ore. Puoi effettuare una nuova operazione solo dopo che si è chiusa la precedente";
	}

	protected override string getChineseSimpleText ()
	{
		return $"使用{scrolls}卷开始战役？请注意，战役总是关闭24小时。你只能在上一个操作结束后才能启动新的操作";
	}

	protected override string getChineseTradText ()
	{
		return $"使用{scrolls}卷開始戰役？ 請注意，戰役總是關閉24小時。 您只能在上一個操作結束後才能啟動新的操作";
	}

	protected override string getJapaneseText ()
	{
		return $"巻物{scrolls}個を使ってキャンペーンを開始しますか？注意：キャンペーンは常に24時間で終了します。新しい任務は前のものが終了してから開始することが可能になります。";
	}

	protected override string getGermanText ()
	{
		return $"{scrolls} Schriftrollen verwenden, um die Kampagne zu starten? Bitte beachten, dass die Kampagne immer 24 Stunden lang dauert. Sie können einen neuen Einsatz erst nach dem Ende des vorherigen starten. ";
	}

	protected override string getFrenchText ()
	{
		return $"Utilisez {scrolls} Parchemins pour démarrer le campagne ? Notez que la campagne dure toujours 24 heures. Vous ne pouvez lancer une nouvelle opération qu'après la fin de l'opération précédente.";
	}

	protected override string getVietNamText ()
	{
		return "Cần " + scrolls + " cuộn giấy để bắt đầu chiến dịch.Lưu ý : Chiến dịch kéo dài 24 giờ .Bạn chỉ có thể bắt đầu chiến dịch mới khi chiến dịch này kết thúc ";
	}

	protected override string getDutchText ()
	{
		return scrolls+ "perkamenten gebruiken om de campagne te starten? Opmerking: Een campagne sluit na 24 uur. Je kan pas een nieuwe starten als de vorige is geëindigd."  ;
	}

	protected override string getTurkishText ()
	{
		// Here the number opens the sentence, so scrolls = 3 gives '3 Parşömen kullanarak sefere
		// ...'.
		return scrolls + " Parşömen kullanarak sefere başlayacak mısın?Not: Sefer 24 saat sonra biter. Yeni bir tanesine ancak bir önceki bittiğinde başlayabilirsin.";
	}
}

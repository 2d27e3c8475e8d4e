/// <summary>
/// Supplies a note in twelve languages explaining that raising the member count means more scrolls
/// are needed to start a campaign, in return for shared rewards and more challenges. Each
/// BaseLanguageAdapter getter override returns a fixed literal, and no state is kept.
/// </summary>
public class NoteSetClanInfoLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Nothing to initialise, because all texts are constants.
    /// </summary>
    public NoteSetClanInfoLanguage()
    {

    }
    
	protected override string getEnglishText ()
	{
		return "Add more member but requires more scroll tickets to start a campaign (share rewards, more challenges)";
	}
	protected override string getSpanishText ()
	{
		return "Agrega más miembros pero requiere más papiros en campaña. Comparte recompensas, más retos.";
	}
	/// <summary>
	/// The Russian literal holds an explicit "\n", so only this language puts the part in
	/// parentheses on its own line.
	/// </summary>
	protected override string getRussianText ()
	{
		return "Увеличивает количество членов, но требует большее количество билетов свитков для начала кампании\n(разделить награду, больше испытаний)";
    }
	protected override string getItalianText ()
	{
		return "Aggiungi più membri ma aumenta i requisiti di Pergamene come ricompensa nelle Campagne condivise, più sfide";
	}
	protected override string getChineseSimpleText ()
	{
		return "添加更多会员但需要更多卷在战役分享奖励，更多的挑战";
	}
	protected override string getChineseTradText ()
	{
		return "添加更多會員但需要更多卷在戰役分享獎勵，更多的挑戰";
	}
	protected override string getJapaneseText ()
	{
		return "メンバー数を増やすと、キャンペーンでより多くの巻物が必要となります（報酬は共有できるものの、その分難度が増加）。";
	}
	protected override string getGermanText ()
	{
		return "Mehr Mitglieder hinzufügen, erfordert aber mehr Schriftrollen in der Kampagne (Belohnung teilen, mehr Herausforderung)";
	}
	protected override string getFrenchText ()
	{
		return "Ajouter plus de membres exige plus de Parchemins en Campagne (partage du bution, plus de challenge)";
	}

	protected override string getVietNamText ()
	{
		return "Thêm thành viên nhưng cần thêm nhiều cuộn giấy để bắt đầu chiến dịch (chia sẻ phẩn thưởng ,nhiều thách hơn)";
	}

	protected override string getDutchText ()
	{
		return "Meer leden toevoegen, maar hiervoor zijn meer perkamenten vereist om een campagne te starten (beloningen delen, meer uitdagingen)";
	}

	/// <summary>
	/// The Turkish literal ends with a space, which is part of the returned text.
	/// </summary>
	protected override string getTurkishText ()
	{
		return "Daha fazla üye ekle ama Sefere başlamak için daha fazla parşömen gerektirecek (ödülleri paylaş, daha fazla mücadele et) ";
	}
}

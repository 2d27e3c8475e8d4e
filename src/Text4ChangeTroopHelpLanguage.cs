/// <summary>
/// Supplies the advice sentence about choosing an army for the King's challenges.
/// ChangeTroopHelpDialog writes it into text4. Each of the twelve overrides returns one constant
/// sentence.
/// </summary>
public class Text4ChangeTroopHelpLanguage : BaseLanguageAdapter {

	public Text4ChangeTroopHelpLanguage ()
	{
	}

	protected override string getEnglishText ()
	{
		return "Pick your army wisely to pass the King's challenges";
	}

	protected override string getSpanishText ()
	{
		return "Elige a tu ejercito sabiamente para superar los retos del Rey";
	}

	protected override string getRussianText ()
	{
		return "Тщательно выбирайте войска, чтобы пройти испытания Короля";
	}

	protected override string getItalianText ()
	{
		return "Scegli saggiamente il tuo esercito per superare le sfide del Re";
	}

	protected override string getChineseSimpleText ()
	{
		return "聪明的选择军队来传递国王的挑战";
	}

	protected override string getChineseTradText ()
	{
		return "聰明的選擇軍隊來傳遞國王的挑戰";
	}

	protected override string getJapaneseText ()
	{
		return "王の難題に応えるために、賢く軍隊を編成しましょう";
	}

	protected override string getGermanText ()
	{
		// The German sentence ends in a trailing space, which is returned as part of the text.
		return "Wähle Deine Armee weise aus, um die Herausforderungen des Königs zu bestehen ";
	}

	protected override string getFrenchText ()
	{
		return "Choisissez avec précaution votre armée pour relever les défis du Roi";
	}

	protected override string getVietNamText ()
	{
		return "Chọn đội quân của bạn 1 cách khôn ngoan để vượt qua thử thách của nhà vua";
	}

	protected override string getDutchText ()
	{
		return "Kies je leger verstandig om de uitdagingen van de Koning aan te kunnen";
	}

	protected override string getTurkishText ()
	{
		// Only the Turkish sentence ends with a full stop; the other languages have no final
		// punctuation.
		return "Kral'ın mücadelelerini geçmek için ordunu akıllıca seç.";
	}
}

/// <summary>
/// Supplies the caption "Take On Enemy Base with Your Friends" in twelve languages. One
/// BaseLanguageAdapter getter override per language returns a constant literal.
/// </summary>
public class NoteUnderImgeDefaultClanLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Stateless constructor, so all instances give the same captions.
    /// </summary>
    public NoteUnderImgeDefaultClanLanguage()
    {

    }
    
	protected override string getEnglishText ()
	{
		return "Take On Enemy Base with Your Friends";
	}
	protected override string getSpanishText ()
	{
		return "Toma la base enemiga con tus amigos";
	}
	protected override string getRussianText ()
	{
		return "Вместе с друзьями захватите вражескую базу";
    }
	protected override string getItalianText ()
	{
		return "Conquista una base nemina con i tuoi amici";
	}
	protected override string getChineseSimpleText ()
	{
		return "与你的朋友攻击敌人基地";
	}
	protected override string getChineseTradText ()
	{
		return "與你的朋友攻擊敵人基地";
	}
	protected override string getJapaneseText ()
	{
		return "仲間と敵のアジトを襲撃せよ";
	}
	/// <summary>
	/// The German literal ends with a space, which is kept in the returned text.
	/// </summary>
	protected override string getGermanText ()
	{
		return "Greife die Feindliche Basis mit Deinen Freunden an ";
	}
	protected override string getFrenchText ()
	{
		return "Allez à l'assaut des bases ennemis avec vos amis";
	}

	protected override string getVietNamText ()
	{
		return "Tiêu diệt kẻ thù cùng với bạn bè của bạn";
	}

	protected override string getDutchText ()
	{
		return "Neem een vijandelijke basis over met jouw vrienden";
	}

	protected override string getTurkishText ()
	{
		return "Arkadaşlarınla beraber Düşman Üslerini ele geçir";
	}
}

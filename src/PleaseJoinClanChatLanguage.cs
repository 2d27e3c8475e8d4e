/*
 * Holds a notice saying a feature is limited to clan members and asking the reader to join a clan,
 * in twelve languages. Each language is an override of a BaseLanguageAdapter hook that returns one
 * constant sentence. Punctuation differs between languages: some sentences end in an exclamation
 * mark and some in a trailing space.
 */
using UnityEngine;

public class PleaseJoinClanChatLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// The English text has a space before the first period, and it is returned exactly as written.
    /// </summary>
    protected override string getEnglishText()
    {
		return "It's only available for clan members . Please join a clan";
    }

	protected override string getSpanishText()
	{
		return "Solo está disponible para miembros del clan. Por favor unete a un clan";
	}


	protected  override string getRussianText()
	{
		return "Доступно только для членов клана. Пожалуйста, вступите в клан!";
	}
	
	protected  override string getItalianText()
	{
		return "è disponibile solo per i membri di un clan. Ti preghiamo di iscriverti a un clan";
	}
	
	protected  override string getChineseSimpleText()
	{
		return "它只适用于氏族成员。 请加入一个氏族";
	}
	
	
	
	protected  override string getChineseTradText()
	{
		return "它只適用於氏族成員。請加入一個氏族";
	}

	protected  override string getJapaneseText()
	{
		return "クランメンバーのみが利用できます。クランに参加してください";
	}

	protected override string getGermanText ()
	{
		return "Nur für Clan-Mitglieder verfügbar, bitte trete einem Clan bei! ";
	}


	protected override string getFrenchText()
	{
		return "Disponible que pour les membres du clan. Veuillez rejoindre un clan";
	}
	
	/// <summary>
	/// The Vietnamese sentence keeps the word "Clan" untranslated and ends with a space.
	/// </summary>
	protected override string getVietNamText()
	{
		return "Nó chỉ có hiệu lực khi là thành viên Clan. Hãy gia nhập Clan ";
	}
	
	protected override string getDutchText()
	{
		return "Het is alleen beschikbaar voor clangenoten, treed toe bij een clan";
	}

	protected override string getTurkishText()
	{
		return "Burası sadece klan üyeleri için mevcuttur. Lütfen bir klana katıl!";
	}
}

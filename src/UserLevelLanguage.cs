/*
 * Gives the player-level caption for twelve languages, each a fixed string with no colon or
 * trailing space.
 */
using UnityEngine;

public class UserLevelLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
	{
        return "User Level";
	}

	protected override string getSpanishText ()
	{
        return "Usuario nivel";
	}

	protected override string getRussianText ()
	{
        return "Уровень пользователя";
	}

	protected override string getItalianText ()
	{
        return "Livello Utente";
	}

	protected override string getChineseSimpleText ()
	{
        return "用户级别";
	}

	protected override string getChineseTradText ()
	{
        return "用戶級別";
	}

	/// <summary>
	/// The Japanese caption has an ASCII space between its two words.
	/// </summary>
	protected override string getJapaneseText ()
	{
        return "ユーザー レベル";
	}

	protected override string getGermanText ()
	{
        return "Spieler Level";
	}

	protected override string getFrenchText ()
	{
        return "Niveau Utilisateur";
	}

	/// <summary>
	/// The Vietnamese override returns the same English words as getEnglishText.
	/// </summary>
	protected override string getVietNamText ()
	{
        return "User Level";
	}

	protected override string getDutchText ()
	{
        return "Gebruikers niveau";
	}

	protected override string getTurkishText ()
	{
        return "Seviye Kullanıcı";
	}
}

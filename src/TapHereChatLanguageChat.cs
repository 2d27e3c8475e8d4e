/*
 * Supplies the prompt that invites the user to tap and start chatting, in twelve languages,
 * through BaseLanguageAdapter overrides. Each returns a constant string that ends in an ellipsis
 * written as three periods.
 */
using UnityEngine;

public class TapHereChatLanguageChat : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
		return "Tap here to chat...";
    }

	protected override string getSpanishText()
	{
		return "Toca aquí para chatear...";
	}


	protected  override string getRussianText()
	{
		return "Коснитесь для начала чата...";
	}
	
	protected  override string getItalianText()
	{
		return "Premi per chattare...";
	}
	
	protected  override string getChineseSimpleText()
	{
		return "点击这里聊天...";
	}
	
	
	
	/// <summary>
	/// The Traditional Chinese prompt uses different characters from the simplified one, so the two
	/// overrides return different literals.
	/// </summary>
	protected  override string getChineseTradText()
	{
		return "點擊這裡聊天...";
	}

	protected  override string getJapaneseText()
	{
		return "ここをタップでチャット開始...";
	}

	protected override string getGermanText ()
	{
		return "Hier klicken, um zu chatten...";
	}
	
	
	protected override string getFrenchText()
	{
		return "Appuyez ici pour chatter...";
	}
	
	protected override string getVietNamText()
	{
		return "Nhấn vào để chat...";
	}
	
	protected override string getDutchText()
	{
		return "Druk hier om te chatten...";
	}

	protected override string getTurkishText()
	{
		return "Sohbet etmek için dokun...";
	}
}

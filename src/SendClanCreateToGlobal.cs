/// <summary>
/// Builds a clan invitation sentence in twelve languages with the clan name inserted. The name is
/// captured once in the constructor, and each getter passes it to string.Format as {0}, wrapped in
/// italic, bold, blue rich-text tags so it stands out from the rest of the sentence.
/// </summary>
public class SendClanCreateToGlobal : BaseLanguageAdapter
{
    /// <summary>
    /// Set only by the constructor and read by every getter. A null name formats as an empty string
    /// between the tags.
    /// </summary>
    private string clanName;
    public SendClanCreateToGlobal(string clanName)
    {
        this.clanName = clanName;
    }
    
	protected override string getEnglishText ()
	{
		// For example, with clanName "Wolves" the English text ends in ":
		// <i><b><color=blue>Wolves</color></b></i>". Only the name part changes between instances.
		return  string.Format("Please tap on the clan name to join my Clan : <i><b><color=blue>{0}</color></b></i>", clanName);
    }

	protected override string getVietNamText ()
	{
		// Unlike the other languages, the Vietnamese text has no space between the colon and the
		// opening tags.
		return  string.Format("Nhấn vào tên Clan để vào Clan của tôi:<i><b><color=blue>{0}</color></b></i>",clanName);
	}

	protected override string getSpanishText ()
    {
        return  string.Format("Por favor, pulse sobre el nombre de clan para unirse a mi Clan : <i><b><color=blue>{0}</color></b></i>", clanName);
	}

    protected override string getRussianText()
    {
        return string.Format("Пожалуйста нажмите на имя клана присоединиться мой клан: <i><b><color=blue>{0}</color></b></i>", clanName);
    }

    protected override string getItalianText ()
	{
		return  string.Format("Si prega di toccare il nome del clan per far parte del mio Clan : <i><b><color=blue>{0}</color></b></i>", clanName);
    }

	protected override string getChineseSimpleText ()
	{
		return  string.Format("请点击氏族名称加入我的氏族 : <i><b><color=blue>{0}</color></b></i>", clanName);
	}

	protected override string getChineseTradText ()
	{
		return  string.Format("請點擊氏族名稱加入我的氏族: <i><b><color=blue>{0}</color></b></i>", clanName);
	}

	protected override string getJapaneseText ()
	{
		return  string.Format("私は一族に参加するクラン名をタップしてください。: <i><b><color=blue>{0}</color></b></i>", clanName);
	}

	protected override string getGermanText ()
	{
		return  string.Format("Tippen Sie auf den Clan-Namen, mein Clan beizutreten : <i><b><color=blue>{0}</color></b></i>", clanName);
	}

	protected override string getFrenchText ()
	{
		return  string.Format("S’il vous plaît Appuyez sur le nom de clan pour rejoindre mon Clan: <i><b><color=blue>{0}</color></b></i>", clanName);
	}

	protected override string getDutchText ()
	{
		return  string.Format("Gelieve de kraan op de naam van de clan aan mijn Clan : <i><b><color=blue>{0}</color></b></i>", clanName);
	}

	protected override string getTurkishText ()
	{
		return  string.Format("Lütfen benim klan katılmak için klan adına dokunun: <i><b><color=blue>{0}</color></b></i>", clanName);
	}

}

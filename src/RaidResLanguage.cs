/// <summary>
/// Returns the fixed heading for raided resources with no parameters. Like
/// ProtectedByShieldLanguage, it overrides the Vietnamese and Turkish getters as well as the ten
/// languages the achievement texts cover, and most variants end in a colon.
/// </summary>
public class RaidResLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Returns a literal, so every instance gives the same English text.
	/// </summary>
	protected override string getEnglishText()
	{
		return "Raided Resources:";
	}

	protected override string getVietNamText()
	{
		return "Tài sản bị cướp:";
	}

	protected override string getSpanishText()
	{
		return "Allanaron de recursos:";
	}

	protected override string getRussianText()
	{
		return "Разгромленный ресурсы:";
	}

	protected override string getItalianText()
	{
		return "Hanno fatto irruzione risorse:";
	}

	protected override string getChineseSimpleText()
	{
		return "已搜查资源:";
	}

	protected override string getChineseTradText()
	{
		return "已搜查資源:";
	}

	protected override string getJapaneseText()
	{
		return "家宅捜索のリソース:";
	}

	protected override string getGermanText()
	{
		return "Razzia-Ressourcen:";
	}

	protected override string getFrenchText()
	{
		return "Investi des ressources";
	}
	protected override string getDutchText()
	{
		return "Inval middelen:";
	}

	protected override string getTurkishText()
	{
		return "Baskın düzenledi kaynaklar:";
	}
}

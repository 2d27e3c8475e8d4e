/// <summary>
/// Gives the localized title for building a wheat field up to level 1.
/// WheatFieldUpgradeDialogAdapter.getTitle uses it only when the field's level is 0; from level 1
/// on it switches to TitleUpgradeWheatField, which takes the target level as an argument.
/// </summary>
public class TitleBuildWheatField : BaseLanguageAdapter
{
	#region implemented abstract members of BaseLanguageAdapter
	/// <summary>
	/// The level is fixed inside the literals rather than passed in, so no caller value can change
	/// what these titles say.
	/// </summary>
	protected override string getSpanishText ()
	{
		return "Construir campo de trigo de nivel 1";
	}

	protected override string getRussianText ()
	{
		return "Создать Пшеничное поле Уровня 1";
	}

	protected override string getEnglishText ()
	{
		return "Build WheatField to level 1";
	}

	protected override string getItalianText ()
	{
		return "Costruisci un Campo di Grano al Livello 1";
	}

	protected override string getChineseSimpleText ()
	{
		return "将麦田建成1级";
	}

	protected override string getChineseTradText ()
	{
		return "將麥田建成1級";
	}

	protected override string getJapaneseText ()
	{
		return "麦畑 レベル1を作る";
	}

	protected override string getGermanText ()
	{
		return "Baue Weizenfeld Level 1";
	}

	protected override string getFrenchText ()
	{
		return "Construire Champ de Blé au niveau 1";
	}

	protected override string getVietNamText ()
	{
		return "Xây dựng cánh đồng lúa level 1";
	}

	protected override string getDutchText ()
	{
		return "Bouw WheatField tot level 1";
	}

	protected override string getTurkishText ()
	{
		return "Buğday Tarlasını inşa et.";
	}
	#endregion
}

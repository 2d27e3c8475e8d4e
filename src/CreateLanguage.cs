/// <summary>
/// Supplies the single-word "Create" label in twelve languages, with each BaseLanguageAdapter
/// getter override returning one constant literal. Nothing is stored or computed.
/// </summary>
public class CreateLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Stateless constructor, so any instance returns the same text.
    /// </summary>
    public CreateLanguage()
    {

    }
    protected override string getEnglishText ()
	{
		return "Create";
	}
	protected override string getSpanishText ()
	{
		return "Crear";
	}
	protected override string getRussianText ()
	{
		return "Создать";
		
	}
	protected override string getItalianText ()
	{
		return "Crea";
	}
	protected override string getChineseSimpleText ()
	{
		return "创建";
	}
	protected override string getChineseTradText ()
	{
		return "創建";
	}
	protected override string getJapaneseText ()
	{
		return "作成";
	}
	protected override string getGermanText ()
	{
		return "Erstellen";
	}
	protected override string getFrenchText ()
	{
		return "Créer";
	}

	protected override string getVietNamText ()
	{
		return "Tạo";
	}

	protected override string getDutchText ()
	{
		return "maak";
	}

	protected override string getTurkishText ()
	{
		return "Kur";
	}

}

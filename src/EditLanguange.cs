/// <summary>
/// Supplies the "Edit" label in twelve languages, with one BaseLanguageAdapter getter override per
/// language returning a fixed literal. The class has no fields, so its output never varies.
/// </summary>
public class EditLanguange : BaseLanguageAdapter
{
    /// <summary>
    /// Stateless constructor that adds nothing to base construction.
    /// </summary>
    public EditLanguange()
    {

    }
    protected override string getEnglishText ()
	{
		return "Edit";
	}
	protected override string getSpanishText ()
	{
		return "Editar";
	}
	protected override string getRussianText ()
	{
		return "Редактировать";
		
	}
	protected override string getItalianText ()
	{
		return "Modifica";
	}
	protected override string getChineseSimpleText ()
	{
		return "编辑";
	}
	protected override string getChineseTradText ()
	{
		return "編輯";
	}
	protected override string getJapaneseText ()
	{
		return "編集";
	}
	protected override string getGermanText ()
	{
		return "Bearbeiten";
	}
	protected override string getFrenchText ()
	{
		return "Modifier";
	}

	protected override string getVietNamText ()
	{
		return "Sửa";
	}

	protected override string getDutchText ()
	{
		return "Pas aan";
	}

	protected override string getTurkishText ()
	{
		return "Düzenle";
	}

}

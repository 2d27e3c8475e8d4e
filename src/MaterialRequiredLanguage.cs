/// <summary>
/// Provides the fixed label saying materials are needed, one string per language, returned
/// unchanged with no formatting or arguments.
/// </summary>
public class MaterialRequiredLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// English comes first in this file, but the order of overrides has no effect on which one is
	/// called.
	/// </summary>
	protected override string getEnglishText()
	{
		return "Material Required";
	}

	protected override string getSpanishText()
	{
		return "Material requerido";
	}

	protected override string getRussianText()
	{
		return "Необходимые материалы";
	}

	protected override string getItalianText()
	{
		return "Materiale Richiesto";
	}

	/// <summary>
	/// Simplified and traditional Chinese return identical text, since these characters are written
	/// the same in both scripts.
	/// </summary>
	protected override string getChineseSimpleText()
	{
		return "需要材料";
	}

	protected override string getChineseTradText()
	{
		return "需要材料";
	}

	protected override string getJapaneseText()
	{
		return "必要なマテリアル";
	}

	protected override string getGermanText()
	{
		return "Benötigtes Material";
	}

	protected override string getFrenchText()
	{
		return "Matériaux requis";
	}

	protected override string getVietNamText()
	{
		return "Nguyên liệu yêu cầu";
	}

	protected override string getDutchText()
	{
		return "Vereist materiaal";
	}

	protected override string getTurkishText()
	{
		return "Materyal Gerekli";
	}
}

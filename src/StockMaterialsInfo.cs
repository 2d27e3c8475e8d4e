/// <summary>
/// Supplies the heading text for the forge dialog's material list, which ForgeInfo.onSetData writes
/// into the Text child of go_RightMat. Each of the twelve overrides returns a fixed phrase with no
/// placeholder.
/// </summary>
public class StockMaterialsInfo : BaseLanguageAdapter
{
	/// <summary>
	/// Takes no building, because the heading does not depend on the forge's level.
	/// </summary>
	public StockMaterialsInfo ()
	{
	}

	override protected string getSpanishText()
	{
		return "Materiales almacenados";
	}

	override protected string getRussianText()
	{
		return "Материалы";
	}

	override protected string getEnglishText()
	{
		return "Stock Materials";
	}

	override protected string getItalianText()
	{
		return "Materiali Disponibili";
	}

	override protected string getChineseSimpleText()
	{
		return "库存材料";
	}

	override protected string getChineseTradText()
	{
		return "庫存材料";
	}

	override protected string getJapaneseText()
	{
		return "マテリアルの貯蔵数";
	}

	override protected string getGermanText()
	{
		return "Materialien auf Lager";
	}

	override protected string getFrenchText()
	{
		return "Matériels";
	}

	override protected string getVietNamText()
	{
		return "Kho nguyên liệu";
	}

	override protected string getDutchText()
	{
		return "Materiaal voorraad";
	}

	override protected string getTurkishText()
	{
		return "Stoktaki Malzemeler";
	}
}

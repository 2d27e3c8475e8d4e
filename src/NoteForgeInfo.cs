/// <summary>
/// Supplies the note text for the forge dialog, created by ForgeInfoDialogAdapter.getNote. Each of
/// the twelve overrides returns one fixed sentence with no placeholder, so the note is the same for
/// every forge level.
/// </summary>
public class NoteForgeInfo : BaseLanguageAdapter
{
	/// <summary>
	/// Takes no building, unlike TitleForgeInfo, which needs one for its level.
	/// </summary>
	public NoteForgeInfo ()
	{
	}

	override protected string getSpanishText()
	{
		return "Forje actualizaciones del equipo de los héroes utilizando algunos materiales.";
	}

	override protected string getRussianText()
	{
		return "Создавайте улучшенную экипировку героев, используя разные материалы.";
	}

	override protected string getEnglishText()
	{
		return "Forge upgrades heroes' equipment using some materials.";
	}

	override protected string getItalianText()
	{
		return "La Forgia aggiorna l'equipaggiamento degli eroi usando i materiali.";
	}

	override protected string getChineseSimpleText()
	{
		return "使用一些材料锻造升级英雄的设备。";
	}

	override protected string getChineseTradText()
	{
		return "使用一些材料鍛造升級英雄的設備。";
	}

	override protected string getJapaneseText()
	{
		return "鍛冶場では、マテリアルを使いヒーローの装備をアップグレードすることができます。";
	}

	override protected string getGermanText()
	{
		return "Die Schmiede verarbeitet Materialien und verbessert die Rüstungen der Helden.";
	}

	override protected string getFrenchText()
	{
		return "La forge améliore l'équipement des héros en utilisant du matériel.";
	}

	override protected string getVietNamText()
	{
		return "Forge dùng nâng cấp trang bị của hero bằng một số nguyên liệu";
	}

	override protected string getDutchText()
	{
		return "Smederij verbeterd de helden uitrusting gebruik makend van materialen";
	}

	override protected string getTurkishText()
	{
		return "Demirci, kahramanların ekipmanlarını biraz malzeme kullanarak geliştirir.";
	}
}

/// <summary>
/// Returns fixed descriptions of a charged icestorm attack across twelve language overrides. Each
/// override returns a standalone literal with no formatting or constants read, so the charge time
/// appears only as text inside each string.
/// </summary>
public class Unit6300DesSkillLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		// The three-round charge is written as the word "three" here. Several translations spell
		// it out while the Japanese and Vietnamese ones use the digit 3, so a change to the charge
		// time has to be made in every literal in whichever form each uses.
		return "Calls a devastating icestorm that hits everything on its way. Needs three rounds to charge";
	}

	protected override string getSpanishText()
	{
		return "Llama a una devastadora tormenta de hielo que golpea todo en su camino. Necesita tres rondas para cargar";
	}

	protected override string getRussianText()
	{
		return "Вызывает опустошительный ледяной шторм, повреждающий всё на своём пути. Для перезарядки необходимо три раунда";
	}

	protected override string getItalianText()
	{
		return "Convoca una tempesta di ghiaccio devastante che distrugge tutto ciò che incontra. Necessita di tre turni per caricarsi";
	}

	protected override string getChineseSimpleText()
	{
		return "打电话给一个破坏性的冰暴，它的一切都在路上。需要三轮收费";
	}

	protected override string getChineseTradText()
	{
		return "打電話給一個破壞性的冰暴，它的一切都在路上。需要三輪收費";
	}

	protected override string getJapaneseText()
	{
		return "軌道上にあるすべてを襲う激しい氷嵐を呼ぶ（3ラウンドの充電が必要）";
	}

	protected override string getGermanText()
	{
		return "Ruft einen verheerenden Eissturm herab, der alles auf seinem Weg beschädigt. Benötigt drei Runden, um aufzuladen";
	}

	protected override string getFrenchText()
	{
		return "Appelle une tempête de neige dévastatrice qui frappe tout ce qui se passe sur son chemin. A besoin de trois tours pour se charger";
	}

	protected override string getVietNamText()
	{
		return "Gọi 1 cơn mưa mảnh băng tàn phá tất cả.Cần 3 hiệp để bắn tiếp";
	}

	protected override string getDutchText()
	{
		return "Roept een verwoestende ijsstorm op die alles op zijn weg raakt. Heeft drie rondes nodig om op te laden";
	}

	protected override string getTurkishText()
	{
		return "Yoluna çıkan her şeye zarar veren yıkıcı bir buz fırtınası yaratır. Yüklenmesi için 3 tur gerekir.";
	}
}

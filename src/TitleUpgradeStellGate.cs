/// <summary>
/// Supplies the steel gate upgrade title in twelve languages, one BaseLanguageAdapter override
/// each, read through getText. The constructor stores the target level in b, and each override
/// formats it into its sentence. StealWallUpgradeDialogAdapter passes b.level + 1, so a level 1
/// gate yields "Upgrade Steel Gate To Level 2" in English and "Mejorar puerta de acero a nivel 2"
/// in Spanish.
/// </summary>
public class TitleUpgradeStellGate : BaseLanguageAdapter
{
	private int b;

	public TitleUpgradeStellGate(int b)
	{
		this.b = b;
	}

	protected override string getSpanishText()
	{
		return string.Format("Mejorar puerta de acero a nivel {0}", b);
	}

	protected override string getRussianText()
	{
		return string.Format("Улучшить Стальные ворота до Уровня {0}", b);
	}

	protected override string getEnglishText()
	{
		return string.Format("Upgrade Steel Gate To Level {0}", b);
	}

	protected override string getItalianText()
	{
		return string.Format("Aggiorna il Portone D'Acciaio al Livello {0}", b);
	}

	protected override string getChineseSimpleText()
	{
		return string.Format("升级钢门至{0}级", b);
	}

	protected override string getChineseTradText()
	{
		return string.Format("升級鋼門至{0}級", b);
	}

	protected override string getJapaneseText()
	{
		return string.Format("鉄の扉をレベル{0}にアップグレードする", b);
	}

	protected override string getGermanText()
	{
		return string.Format("Verbessere Stahltor auf Level {0}", b);
	}

	protected override string getFrenchText()
	{
		return string.Format("Améliorer Porte d'Acier au niveau {0}", b);
	}

	protected override string getVietNamText()
	{
		return string.Format("Nâng cấp Cổng thép lên level {0}", b);
	}

	protected override string getDutchText()
	{
		return string.Format("Upgrade Steel poort naar niveau {0}", b);
	}

	protected override string getTurkishText()
	{
		return string.Format("Çelik Kapıyı {0}.Seviyeye geliştir", b);
	}
}

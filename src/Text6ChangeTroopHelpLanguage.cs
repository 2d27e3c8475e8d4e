/// <summary>
/// Supplies the army-size note that ChangeTroopHelpDialog puts into text6 when it starts. Each of
/// the twelve language overrides returns one constant string. Nothing is computed, so every call
/// for a language returns the same text.
/// </summary>
public class Text6ChangeTroopHelpLanguage : BaseLanguageAdapter
{
	public Text6ChangeTroopHelpLanguage ()
	{
	}

	protected override string getEnglishText ()
		{
			return "Your army size in each battle";
		}

		protected override string getSpanishText ()
		{
			return "El tamaño de tu ejercito está limitado en cada batalla";
		}

		protected override string getRussianText ()
		{
			return "Размер вашей армии ограничен в каждой битве";
		}

		protected override string getItalianText ()
		{
			return "La dimensione del tuo esercito in ogni battaglia";
		}

		protected override string getChineseSimpleText ()
		{
			return "你的军队大小在每场战斗中";
		}

		protected override string getChineseTradText ()
		{
			return "你的軍隊大小在每場戰鬥中";
		}

		protected override string getJapaneseText ()
		{
			return "軍隊の規模は各戦闘ごとに制限されます";
		}

		protected override string getGermanText ()
		{
			// The German string ends with a trailing space, which is kept in the returned text.
			return "Die Größe Deiner Armee ist in jedem Kampf beschränkt ";
		}

		protected override string getFrenchText ()
		{
			// None of these strings contains a line break, so any wrapping is left to the Text
			// component.
			return "La taille de votre armée est limitée dans chaque bataille";
		}

		protected override string getVietNamText ()
		{
			return "Số lượng lính của bạn trong mỗi trận chiến";
		}

		protected override string getDutchText ()
		{
			return "Jouw leger grote in elk gevecht";
		}

		protected override string getTurkishText ()
		{
			return "Her savaştaki ordu büyüklüğün";
		}
	}

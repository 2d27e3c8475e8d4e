/// <summary>
/// Supplies the texts and the model path of a BuildingInfo dialog; every text defaults to empty.
/// The title, note and the left labels of lines 1 and 2 are picked by language from the
/// per-language getters, which default to the English one.
/// </summary>
public class BaseInfoDialogAdapter
{
	/// <summary>
	/// Picks one getter by the current language, checked in the order Spanish, Russian, Korean,
	/// then Chinese. Any other language uses the English getter. Only the chosen getter runs.
	/// </summary>
	private string byLanguage(System.Func<string> english, System.Func<string> spanish, System.Func<string> russian, System.Func<string> korean, System.Func<string> chinese)
	{
		if (LanguageManager.isSpanish())
		{
			return spanish();
		}
		if (LanguageManager.isRussian())
		{
			return russian();
		}
		if (LanguageManager.isKorean())
		{
			return korean();
		}
		// Simplified and traditional Chinese share one getter, so a subclass cannot give them
		// different texts through this path.
		if (LanguageManager.isChineseSimple() || LanguageManager.isChineseTrad())
		{
			return chinese();
		}
		return english();
	}

	/// <summary>
	/// A subclass that overrides getTitle itself, as the academy adapter does, bypasses the
	/// per-language getters entirely.
	/// </summary>
	public virtual string getTitle()
	{
		return byLanguage(getEnglishTitle, getSpanishTitle, getRussinanTitle, getKoreanTitle, getChineseTitle);
	}

	public virtual string getNote()
	{
		return byLanguage(getEnglishNote, getSpanishNote, getRussinanNote, getKoreanNote, getChineseNote);
	}

	public virtual string getBuildingPrefabPath()
	{
		// Empty unless a subclass supplies its building's prefab path.
		return string.Empty;
	}

	/// <summary>
	/// The wheat field level to show; zero or less shows no wheat.
	/// </summary>
	public virtual int playAnimWheatField()
	{
		return 0;
	}

	public virtual string getInfoLine1Left()
	{
		return byLanguage(getEnglish1Left, getSpanish1Left, getRussinan1Left, getKorean1Left, getChinese1Left);
	}

	public virtual string getInfoLine1Center() { return string.Empty; }
	public virtual string getInfoLine1Right() { return string.Empty; }

	public virtual string getInfoLine2Left()
	{
		return byLanguage(getEnglish2Left, getSpanish2Left, getRussinan2Left, getKorean2Left, getChinese2Left);
	}

	public virtual string getInfoLine2Center() { return string.Empty; }
	public virtual string getInfoLine2Right() { return string.Empty; }
	public virtual string getInfoLine3Left() { return string.Empty; }
	public virtual string getInfoLine3Center() { return string.Empty; }
	public virtual string getInfoLine3Right() { return string.Empty; }
	public virtual string getInfoLine4Left() { return string.Empty; }
	public virtual string getInfoLine4Center() { return string.Empty; }
	public virtual string getInfoLine4Right() { return string.Empty; }

	/// <summary>
	/// Overriding only the English getter is enough for every language, because the other four
	/// return it unless they are overridden too.
	/// </summary>
	protected virtual string getEnglishTitle() { return string.Empty; }
	/// <summary>
	/// If only a non-English getter is overridden, English and the remaining languages still show
	/// the empty default.
	/// </summary>
	protected virtual string getSpanishTitle() { return getEnglishTitle(); }
	protected virtual string getRussinanTitle() { return getEnglishTitle(); }
	protected virtual string getKoreanTitle() { return getEnglishTitle(); }
	protected virtual string getChineseTitle() { return getEnglishTitle(); }

	protected virtual string getEnglishNote() { return string.Empty; }
	protected virtual string getSpanishNote() { return getEnglishNote(); }
	protected virtual string getRussinanNote() { return getEnglishNote(); }
	protected virtual string getKoreanNote() { return getEnglishNote(); }
	protected virtual string getChineseNote() { return getEnglishNote(); }

	protected virtual string getEnglish1Left() { return string.Empty; }
	protected virtual string getSpanish1Left() { return getEnglish1Left(); }
	protected virtual string getRussinan1Left() { return getEnglish1Left(); }
	protected virtual string getKorean1Left() { return getEnglish1Left(); }
	protected virtual string getChinese1Left() { return getEnglish1Left(); }

	protected virtual string getEnglish2Left() { return string.Empty; }
	protected virtual string getSpanish2Left() { return getEnglish2Left(); }
	protected virtual string getRussinan2Left() { return getEnglish2Left(); }
	protected virtual string getKorean2Left() { return getEnglish2Left(); }
	protected virtual string getChinese2Left() { return getEnglish2Left(); }
}

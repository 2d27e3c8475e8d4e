using UnityEngine;

public class TitleSALanguage : BaseLanguageAdapter
{
	/// <summary>
	/// English fallback for the arena dialog title.
	/// </summary>
	protected override string getEnglishText ()
	{
		return "Oblivion Arena";
	}
}

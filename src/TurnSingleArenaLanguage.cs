using UnityEngine;

/// <summary>
/// Supplies the English caption TopSingleArenaDialog puts before the turn count.
/// </summary>
public class TurnSingleArenaLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText ()
	{
		return "Turn: ";
	}
}

/*
 * Supplies "Tap to unlock" as the English text of this language adapter.
 */
using UnityEngine;

public class TapToUnlockLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText ()
	{
		return "Tap to unlock";
	}

}

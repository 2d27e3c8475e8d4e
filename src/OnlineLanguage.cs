/*
 * Overrides only English text, so every other language keeps BaseLanguageAdapter's
 * implementations.
 */
using UnityEngine;

public class OnlineLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Online";
	}
}

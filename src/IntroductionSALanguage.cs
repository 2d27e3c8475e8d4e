/*
 * Supplies the English text for the dialog's intro description field.
 */
using UnityEngine;

public class IntroductionSALanguage : BaseLanguageAdapter
{
	protected override string getEnglishText ()
	{
		return "Join Free to get food or diamond!";
	}
}

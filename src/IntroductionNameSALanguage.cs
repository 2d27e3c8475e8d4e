/*
 * Supplies the English tagline for the dialog's intro name field.
 */
using UnityEngine;

public class IntroductionNameSALanguage : BaseLanguageAdapter
{
	protected override string getEnglishText ()
	{
		return "For Everyone!";
	}
}

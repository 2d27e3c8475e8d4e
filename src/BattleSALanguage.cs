/*
 * Supplies the English text for the dialog's battle label.
 */
using UnityEngine;

public class BattleSALanguage : BaseLanguageAdapter
{
	protected override string getEnglishText ()
	{
		return "Battle";
	}
}

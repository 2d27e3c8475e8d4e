/*
 * Supplies the English label shown before the arena event starts.
 */
using UnityEngine;

public class RemainingStartSALanguage : BaseLanguageAdapter
{
	protected override string getEnglishText ()
	{
		return "Time remain to start:";
	}
}

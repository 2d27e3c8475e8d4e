/*
 * Display name for a land; only English is overridden.
 */
using UnityEngine;

public class Land430Language : BaseLanguageAdapter {

	protected override string getEnglishText ()
	{
		return "Sky Pirate";
	}

}

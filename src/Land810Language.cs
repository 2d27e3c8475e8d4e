/*
 * Display name for a land; only English is overridden.
 */
using UnityEngine;

public class Land810Language : BaseLanguageAdapter {

	protected override string getEnglishText ()
	{
		return "Dark Portal";
	}
}

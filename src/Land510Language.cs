/*
 * Display name for a land; only English is overridden.
 */
using UnityEngine;

public class Land510Language : BaseLanguageAdapter {

	protected override string getEnglishText ()
	{
		return "Invasion";
	}

}

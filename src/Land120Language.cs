/*
 * Display name for a land; only English is overridden.
 */
using UnityEngine;

public class Land120Language : BaseLanguageAdapter {

	protected override string getEnglishText ()
	{
		return "Training Puzzle 1";
	}
}

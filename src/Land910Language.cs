/*
 * Display name for a land; only English is overridden.
 */
using UnityEngine;

public class Land910Language : BaseLanguageAdapter {

	protected override string getEnglishText ()
	{
		return "Training Puzzle 2";
	}

}

/*
 * Supplies "Ancient Pyramid" as the English text of this language adapter.
 */
using UnityEngine;

public class TitlePyramidLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
	{
		return "Ancient Pyramid";
	}

}

/*
 * Supplies the English caption for the single arena point label.
 */
using UnityEngine;

public class PointLabelSALanguage : BaseLanguageAdapter
{
	protected override string getEnglishText ()
	{
		return "Holy Grail:";
	}
}

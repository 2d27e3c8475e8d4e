/*
 * Builds the English boost description from the "Boost Battle Reward Rate" constant as a
 * percentage: a rate of 0.5 shows "+50%".
 */
using UnityEngine;

public class BoostRewardInfoLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return string.Format("Gold reward +{0}%.\nIncreases the amount of\ngold you gain from a victory", BattleConstant.getFloat("Boost Battle Reward Rate") * 100);
    }
}

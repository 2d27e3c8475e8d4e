/// <summary>
/// Builds the English level-requirement message from the BattleConstant integer stored under
/// "SkyPirate Require Lv".
/// </summary>
public class RequiredLevelExpeditionLanguage : BaseLanguageAdapter {
    protected override string getEnglishText() {
        return string.Format("You need to reach user level {0}", BattleConstant.getInt("SkyPirate Require Lv"));
    }
}

/// <summary>
/// Formats the English level-requirement message with the BattleConstant integer read under
/// "Invasion Require Lv" on each call.
/// </summary>
public class RequiredLevelInvasionLanguage : BaseLanguageAdapter {
    protected override string getEnglishText() {
        return string.Format("You need to reach user level {0}", BattleConstant.getInt("Invasion Require Lv"));
    }
}

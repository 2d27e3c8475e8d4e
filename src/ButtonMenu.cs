/// <summary>
/// Names of the floating menu buttons; the same strings are written out in some menu adapters.
/// </summary>
public class ButtonMenu
{
    public const string BUTTON_BUILD_INFORMATION_NORAMAL = "Button-Build-Information-Normal";
    public const string BUTTON_BUILD_UPGRADE_NORAMAL = "Button-Build-Upgrade-Normal";
    public const string BUTTON_BUILD_INSTANT_NORMAL = "Button-Build-Instant-Normal";
    public const string BUTTON_CANCEL_NORMAL = "Button-Cancel-Normal";
    public const string BUTTON_DEFENCE_NORMAL = "Button-Defence-Normal";
    public const string BUTTON_RESEARCH_NORMAL = "Button-Research-Normal";
    public const string BUTTON_ANVIL_CIRCLE_NORAMAL = "Button-Anvil-Circle-Normal";
    public const string BUTTON_SUMMON_NORMAL = "Button-Summon-Normal";
}

/// <summary>
/// Info notice for a finished unit, spell or hero item upgrade, naming what was upgraded and its
/// new level.
/// </summary>
public class UpgradeUnitCompleteNotifycationAdapter : BaseNotificationAdapter
{
	private string name;
	private int level;

	public UpgradeUnitCompleteNotifycationAdapter(SFSUnit sfsUnit)
	{
		name = UnitNameResolver.resolve(sfsUnit.unitIdWithLevel0).getText();
		level = sfsUnit.unitLevel;
	}

	public UpgradeUnitCompleteNotifycationAdapter(SFSSpell sfsSpell)
	{
		name = UnitNameResolver.resolve(sfsSpell.spellIdWithLevel0).getText();
		level = sfsSpell.spellLevel;
	}

	public UpgradeUnitCompleteNotifycationAdapter(int collapseItemId)
	{
		name = MasterDataController.instance.heroItemDatas[collapseItemId].name;
		level = GameUtils.getHeroItemLevel(collapseItemId);
	}

	protected override string getEnglishText()
	{
		return string.Format("Upgraded {0} level {1} complete.", name, level);
	}
}

/// <summary>
/// Defence colossus (statue 101) view: the attack statue's view for defence runes.
/// </summary>
public class DefStatue : Statue {

	protected override RuneClass runeClass { get { return RuneClass.Defense; } }

	protected override BaseUpgradeDialogAdapter upgradeDialogAdapter () {
		return new DefenceStatueUpgradeDIalogAdapter (buildingV2);
	}

	protected override BaseMenuAdapter menuAdapter () {
		return new DefenceStatueMenuAdapter (buildingV2);
	}
}

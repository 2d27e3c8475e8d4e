/// <summary>
/// Info dialog for the academy; the units and spells it researches are in the academy dialog.
/// </summary>
public class AcademyInfoDialogAdapter : BaseInfoDialogAdapter
{
	private BuildingV2 b;

	public AcademyInfoDialogAdapter (BuildingV2 b)
	{
		this.b = b;
	}

	public override string getTitle ()
	{
		return new AcademyLanguage ().getText () + " " + new LvLanguage ().getText () + b.level;
	}

	public override string getBuildingPrefabPath ()
	{
		return string.Format ("Prefabs/Buildings/Academy/{0}/UI_Academy", 1);
	}
}

using Sfs2X.Entities.Data;

/// <summary>
/// Village row for a number of owned lands; "production" is food per hour, as InfoButton reads it.
/// </summary>
public class MVillage {
	public MVillage(ISFSObject village)
	{
		this.village = village;
	}

	public ISFSObject village {get; private set;}

	public int productionPerHour { get { return village.GetInt("production"); } }
}

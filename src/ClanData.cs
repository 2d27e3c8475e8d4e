using Sfs2X.Entities.Data;

/// <summary>
/// A clan entry of a ranking ({score, m: clan tag}), completed by setData with the clan's details.
/// </summary>
public class ClanData
{
    public string clanTag { get; private set; }
    public int score { get; private set; }
    public ISFSObject data { get; private set; }

    public ClanData(ISFSObject rank)
    {
        score = rank.GetInt("score");
        clanTag = rank.GetUtfString("m");
    }

    public void setData(ISFSObject data)
    {
        this.data = data;
    }
}

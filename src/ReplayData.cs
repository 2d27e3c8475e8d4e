/*
 * Wraps a replay payload, keeping the raw object and reading the battle JSON from "rep" and a long
 * date from "d".
 */
using Sfs2X.Entities.Data;

public class ReplayData {
    public ReplayData(ISFSObject data) {
        originalData = data;
        battleJsonData = data.GetUtfString("rep");
        date = data.GetLong("d");
    }

    public string battleJsonData { get; private set; }

    public long date { get; private set; }
    
    public ISFSObject originalData { get; set; }
}

using System.Collections.Generic;

using Sfs2X.Entities.Data;

/// <summary>
/// Master data tables as the server's load reply supplied them, keyed by file name. A table that
/// has not arrived reads as null and is reported as missing.
/// </summary>
public class MasterData {
    static Dictionary<string, ISFSObject> files = new Dictionary<string, ISFSObject>();

    public static ISFSObject getMasterData(MasterDataFiles file) {
        ISFSObject data;
        if (!files.TryGetValue(file.ToString(), out data)) {
            FabricTracking.missingMasterData(file);
        }
        return data;
    }

    /// <summary>
    /// Takes every table of a reply whose keys are file names, e.g. {"hq": {...}, "spell": {...}}.
    /// </summary>
    public static void setMasterData(ISFSObject data) {
        foreach (string file in data.GetKeys()) {
            files[file] = data.GetSFSObject(file);
        }
        MasterDataController.reload();
    }
}

using UnityEngine;

/// <summary>
/// Facts about this installed client. Product ids of the payment table start with bundleId.
/// </summary>
public class ClientInfo
{
    private static ClientInfo ins;

    public static ClientInfo getIns()
    {
        if (ins == null)
        {
            ins = new ClientInfo();
        }
        return ins;
    }

    public string bundleId
    {
        get { return Application.identifier; }
    }
}

/*
 * Shows the unlinked-account warning dialog and keeps a persistent helper object whose existence
 * blocks later showings. show() opens the dialog only while that object is absent and the stored
 * flag is 1. saveWarning stores 1 and creates the object, so the dialog stays suppressed for as
 * long as that object survives.
 */
using UnityEngine;

public class WarningNotConnectAccount : MonoBehaviour
{
    public static WarningNotConnectAccount ins;
    public static WarningNotConnectAccount getIns()
    {
        if (ins == null)
        {
            GameObject ob = new GameObject();
            ins = ob.AddComponent<WarningNotConnectAccount>();
            ob.name = "Warning Not Conect Object";
            // DontDestroyOnLoad keeps the object, and with it ins, alive across scene changes.
            DontDestroyOnLoad(ob);
        }

        return ins;
    }

    public static void saveWarning()
    {
        PreferenceManager.saveWarning(1);
        getIns();

    }

    public static void show()
    {
        int warning = PreferenceManager.getWarning();// 1=hien, 0 = an
        if (ins == null && warning == 1)
        {
            // show Dialog
            string pathPrefabDialog = "Prefabs/Dialogs/WarningNotConnectAccountDialog/WarningNotLinkAccountDialog";
            GameObject prefab = Resources.Load<GameObject>(pathPrefabDialog);
            GameObject dialog = GameObject.Instantiate(prefab);

            dialog.GetComponent<WarningNotConnectDialog>().setData();

            new SetParentJob(dialog.transform, OverlayCanvasController.getIns().transform).exe();
        }
    }

}

using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The wall's gate chooser: one item per gate the castle has unlocked. Choosing another gate than
/// the wall's asks the server for the change (HomeSceneController.clientChangeGate); the dialog
/// closes either way.
/// </summary>
public class GateDialog : BaseDialog {
    public RectTransform contentTransform;
    public GameObject prefab_ChooseGateItem;
    public int bId;

    public void setData(int bID) {
        bId = bID;
        ISFSObject gates = BuildingManager.getUnlockBuildings(5, true);
        foreach (string key in gates.GetKeys()) {
            ISFSObject gate = gates.GetSFSObject(key);
            GameObject item = Instantiate(prefab_ChooseGateItem);
            new SetParentJob(item.transform, contentTransform).exe();
            item.name = "Gate_" + key;
            item.transform.Find("Text").GetComponent<Text>().text = BuildingManager.getBuildingName(gate.GetInt("bi"), 5);
            item.GetComponent<Button>().onClick.AddListener(() => onBtnChooseGate(gate));
        }
    }

    void onBtnChooseGate(ISFSObject gate) {
        SoundEffectController.spawn0(SoundType.Button);
        if (gate.GetInt("bi") != bId) {
            HomeSceneController.instance.clientChangeGate(bId, gate.GetInt("bi"), gate.GetInt("bl"));
        }
        closeDialog(gameObject);
    }
}

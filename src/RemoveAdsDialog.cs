/*
 * Static show loads the prefab from Resources, instantiates it and reparents it through
 * SetParentJob. It then calls setData to fill the three texts. OnOk destroys the whole dialog
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

public class RemoveAdsDialog : MonoBehaviour {

    public Text title_text;
    public Text des_text;
    public Text ok_text;

    public static RemoveAdsDialog show(Transform parent)
    {
        string dialog_path = "Prefabs/Dialogs/SettingDialog/RemoveAdsDialog";
        GameObject prefab = Resources.Load<GameObject>(dialog_path);
        GameObject go = Object.Instantiate<GameObject>(prefab);
        new SetParentJob(go.transform, parent).exe();
        // The prefab must carry this component with its three Text fields assigned; otherwise the
        // setData call throws.
        RemoveAdsDialog removeAdsDialog = go.GetComponent<RemoveAdsDialog>();
        removeAdsDialog.setData();
        return removeAdsDialog;
    }
    
    public void setData()
    {
        title_text.text = new RemoveAdsLanguage().getText();
        des_text.text = new DesRemoveAdsLanguage().getText();
        ok_text.text = new OkLanguage().getText();
    }

    public void OnOk()
    {
        Destroy(this.gameObject);
    }
}

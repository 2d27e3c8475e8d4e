/*
 * Builds a language-selection panel. static_Show loads the panel prefab from Resources and parents
 * it under a given transform. On Start, the title is set and one row is created per entry in
 * SettingDialog.languages. Each row's LanguageItem receives this dialog and its language.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageDialog: MonoBehaviour
{
    const string PREFAB_PATH = "Prefabs/Dialogs/SettingDialog/LanguagePanel";

    public GameObject content;
    public GameObject prefab_LanguagesItem;
    public GameObject prefab_ChooseLanguage;
    [Header("Text")]
    public Text titleText;

    private void OnEnable()
    {
        // Plays the pop-in on the first child, so the prefab must have at least one child.
        GameUtils.punchScalePopup(gameObject.transform.GetChild(0).gameObject);
    }

    private void Start()
    {
        setTitleText();
        setData();
    }
	
	void setTitleText(){
        titleText.text = new LanguagesTextLanguage().getText();
	}
	
    // data
    void setData(){
        // Rows follow list order. With three languages where the second equals
        // RuntimeCenterData.language, rows one and three use prefab_LanguagesItem and row two uses
        // prefab_ChooseLanguage.
        for (int i = 0; i < SettingDialog.languages.Count; i++)
        {
            // chua cu
            if (SettingDialog.languages[i] != RuntimeCenterData.language){
                spawnLanguage (prefab_LanguagesItem, SettingDialog.languages[i]);
            }
            // dang cu
            else {
                spawnLanguage (prefab_ChooseLanguage, SettingDialog.languages[i]);
            }
        }
    }
    // gan data
    void spawnLanguage(GameObject prefab, SystemLanguage language)
    {
        GameObject languageItem = GameObject.Instantiate(prefab);
        new SetParentJob(languageItem.transform, content.transform).exe();
        // Scale is reset after reparenting so each row keeps unit local scale under the content
        // container.
        languageItem.transform.localScale = Vector3.one;

        LanguageItem _script = languageItem.GetComponent<LanguageItem>();
        _script.setLanguaDialog(this);
        _script.setListener(language);
    }
    public static LanguageDialog static_Show(Transform parent){
        var prefab = (GameObject)Resources.Load(PREFAB_PATH);
        var boardObject = Instantiate(prefab);
        new SetParentJob(boardObject.transform, parent).exe();
        // Title and rows are built later in Start, not here.
        var man = boardObject.GetComponent<LanguageDialog>();
        return man;
    }
}

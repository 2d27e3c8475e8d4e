/*
 * Fills go_Content with ten quest rows, created from prefab_Item when the object starts. Every row
 * gets fixed texts built from its loop index.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestDialog : MonoBehaviour
{
    public GameObject prefab_Item;
    public GameObject go_Content;

    // Start is called before the first frame update
    void Start()
    {
        // A missing reference is only logged; updateUI still runs.
        if (this.prefab_Item == null){
            Debug.Log("QuestDialog - this.prefab_Item == null");
        }

        if (this.go_Content == null){
            Debug.Log("QuestDialog - this.go_Content == null");
        }

        this.updateUI();
    }

    private void updateUI(){
        for (int i = 0; i < 10; i++)
        {
            GameObject _item = Instantiate(prefab_Item);
            
            // Assigning parent keeps the world transform, so scale is reset to one afterward.
            _item.transform.parent = go_Content.transform;
            _item.transform.localScale = Vector3.one;

            Text tt_QuestText = _item.transform.Find("QuestText").GetComponent<Text>();
            Text tt_NumberText = _item.transform.Find("NumberText").GetComponent<Text>();
            Text tt_PercentText = _item.transform.Find("PercentText").GetComponent<Text>();

            // Rows read "Quest 0" to "Quest 9", NumberText shows the index, and PercentText is
            // always "1/10".
            tt_QuestText.text = "Quest " + i;
            tt_NumberText.text = "" + i;
            tt_PercentText.text = "1/10";

        }
    }

}

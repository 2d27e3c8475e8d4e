/*
 * Fills one tip row from a GetTipTask whose exe has already run. It copies the description and
 * unit names into text fields, spawns both unit prefabs under the left and right slots, and shows
 * the counter or buff panel to match the relationship.
 */
using UnityEngine;
using UnityEngine.UI;

public class TipItem : MonoBehaviour {
    public enum Relationship { Counter, Buff }

    public RectTransform left;
    public RectTransform right;
    public Text descText;
    public Text leftName;
    public Text rightName;
    public GameObject counterPanel;
    public GameObject buffPanel;

    private GetTipTask task;

    public void setData(GetTipTask task) {
        this.task = task;

        descText.text = task.getDesc();
        leftName.text = task.leftName;
        rightName.text = task.rightName;

        GameObject leftUnit = Instantiate(task.left_prefab)as GameObject;
        // Passing false keeps the prefab's local transform values, so the spawned unit is placed
        // relative to the slot rather than at its former world position.
        leftUnit.transform.SetParent(left,false);



        GameObject rightUnit = Instantiate(task.right_prefab) as GameObject;
        rightUnit.transform.SetParent(right, false);

        // A relationship string that matches neither enum name leaves both panels in their current
        // state.
        if (task.relationship.Equals(Relationship.Counter.ToString())) {
            counterPanel.SetActive(true);
            buffPanel.SetActive(false);
        } else if(task.relationship.Equals(Relationship.Buff.ToString())) {
            counterPanel.SetActive(false);
            buffPanel.SetActive(true);
        }
    }
}

/*
 * Displays one raid reward entry: a count as text beside its icon.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaidResItem : MonoBehaviour {
    public Text value;
    public Image sprite;

    public void setData(int value, Sprite sprite) {
        this.value.text = value.ToString();
        this.sprite.sprite = sprite;
    }
}

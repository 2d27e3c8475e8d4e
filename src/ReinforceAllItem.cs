/*
 * Holds the icon and count text for one reinforce-all dialog row.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReinforceAllItem : MonoBehaviour
{
    public Image icon;
    public Text num;
}

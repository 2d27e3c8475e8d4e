/*
 * Gives read-only access to the title and subtitle Text fields of a floating building label.
 * FormerlySerializedAs keeps inspector references saved under the names without underscores.
 */
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class FloatingTitleBehaviour : MonoBehaviour
{
    [SerializeField, FormerlySerializedAs("titleText")] private Text _titleText;
    [SerializeField, FormerlySerializedAs("subTitleText")] private Text _subTitleText;

    public Text titleText
    {
        get
        {
            return _titleText;
        }
    }

    public Text subTitleText
    {
        get
        {
            return _subTitleText;
        }
    }

}

/*
 * Exposes one floating menu button's parts to code that configures the button. Text and sprite can
 * only be set, while the text group and Button can only be read.
 */
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class FloatingButtonBehaviour : MonoBehaviour
{
    [SerializeField] private Image image;
    [SerializeField] private Text buttonText;
    /// <summary>
    /// FormerlySerializedAs lets data saved under the name buttonTextGroup still load into this
    /// field, so existing inspector references are kept.
    /// </summary>
    [SerializeField, FormerlySerializedAs("buttonTextGroup")]
    private GameObject _buttonTextGroup;
    [SerializeField, FormerlySerializedAs("button")]
    private Button _button;

    public GameObject buttonTextGroup
    {
        get
        {
            return _buttonTextGroup;
        }
    }

    public Button button
    {
        get
        {
            return _button;
        }
    }

    public string buttonTextValue
    {
        set
        {
            buttonText.text = value;
        }
    }

    public Sprite imageSprite
    {
        set
        {
            image.sprite = value;
        }
    }

    /// <summary>
    /// Holds the Transform once myTransform has been read the first time; later reads return this
    /// stored value.
    /// </summary>
    Transform _myTrasform;
    public Transform myTransform
    {
        get
        {
            if (_myTrasform == null)
            {
                _myTrasform = transform;
            }
            return _myTrasform;
        }
    }
}

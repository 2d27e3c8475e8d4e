/*
 * Swaps the sprite of the sibling Image between enabled, disabled and selected looks, and also
 * runs in the editor.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
[ExecuteInEditMode]
[RequireComponent(typeof(Image))]
public class EnableDisableImage : MonoBehaviour {

    [SerializeField]
    private Sprite enableSprite;
    [SerializeField]
    private Sprite disableSprite;
    [SerializeField]
    private Sprite selectedSprite;

    /// <summary>
    /// These flags only record the last value set, and nothing here reads them to choose a sprite.
    /// </summary>
    [SerializeField]
    bool _isEnable;
    [SerializeField]
    bool _isSelected;

    public Image image {
        get {
            return GetComponent<Image>();
        }
    }

    public bool enableImage {
        set {
            _isEnable = value;
            image.sprite = value ? enableSprite : disableSprite;

        }
    }

    /// <summary>
    /// Both setters write the same sprite, so whichever runs last wins. Deselecting always returns
    /// to enableSprite, even if the image was disabled before.
    /// </summary>
    public bool isSelected {
        set {
            _isSelected = value;
            image.sprite = value ? selectedSprite : enableSprite;
        }
    }


}

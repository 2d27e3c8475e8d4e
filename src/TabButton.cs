/*
 * A tab header that exposes its Button and Image and shows selectedSprite or unSelectSprite as
 * told. The caller keeps the selection state.
 */
using UnityEngine;
using UnityEngine.UI;


[DisallowMultipleComponent]
[RequireComponent(typeof(Button))]
public class TabButton : MonoBehaviour {

    [SerializeField]
    private Sprite selectedSprite;
    [SerializeField]
    private Sprite unSelectSprite;


    /// <summary>
    /// Both accessors call GetComponent on every use.
    /// </summary>
    public Button button {
        get {
            return GetComponent<Button>();
        }
    }

    public Image image {
        get {
            return GetComponent<Image>();
        }
    }

    public bool isSelected {
        set {
            image.sprite = value ? selectedSprite : unSelectSprite;
        }
    }

}

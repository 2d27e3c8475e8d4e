/*
 * Plays the button sound when the popup's confirm or cancel button is clicked; Start adds only
 * these sound listeners to both buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClanPopupItem : MonoBehaviour
{
    public Text tilte;
    public Text descreption;
    public Button confirm;
    public Button cancel;

    void Start()
    {
        confirm.onClick.AddListener(delegate ()
        {
            SoundEffectController.spawn(SoundType.Button);
        });
        cancel.onClick.AddListener(delegate ()
        {
            SoundEffectController.spawn(SoundType.Button);
        });
    }
}

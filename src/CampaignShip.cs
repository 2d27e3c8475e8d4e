/*
 * A Transporter whose click plays the button sound, then turns off its own collider so it cannot
 * be clicked again, and opens the campaign reward dialog for this ship's GameObject.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class CampaignShip : Transporter {
    public readonly UnityEngine.Events.UnityEvent onClick = new UnityEngine.Events.UnityEvent();

    public void enableBoxCollider (bool enable) {
        showBoxCollider (enable);
    }
    
    public override void OnPointerClick (PointerEventData eventData) {
        SoundEffectController.spawn0 (SoundType.Building_Button, false);
        showBoxCollider (false);
        ShowDialogController.showCampaignRewardDialog(gameObject);
    }
}

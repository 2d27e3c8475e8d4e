using UnityEngine;
using UnityEngine.EventSystems;


public class CampaignShip : Transporter {
    
    public override void OnPointerClick (PointerEventData eventData) {
        SoundEffectController.spawn0 (SoundType.Building_Button, false);
        // Collider stays off until a flight ends, blocking repeated taps.
        showBoxCollider (false);
        ShowDialogController.showCampaignRewardDialog(gameObject);
    }
}

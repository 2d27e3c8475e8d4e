/*
 * A Transporter that, when clicked, plays the button sound and opens the material shop under the
 * overlay canvas; unlike CampaignShip it leaves its collider on.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MysticalMerchant : Transporter {

	public override void OnPointerClick (PointerEventData eventData) {
		SoundEffectController.spawn0 (SoundType.Building_Button, false);
		ShopDialog.getIns ().show (OverlayCanvasController.getIns ().transform, ShopDialog.TypeShop.Material);
	}

}

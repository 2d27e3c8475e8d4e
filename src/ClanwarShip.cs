/*
 * A transporter that, when clicked, plays the button sound, disables its box collider and opens
 * the clan-war reward dialog for its own game object.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Sfs2X;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Core;

public class ClanwarShip : Transporter
{
    public ClanwarShip() : base() { }

    public override void OnPointerClick(PointerEventData eventData)
    {
        SoundEffectController.spawn0(SoundType.Building_Button, false);
        this.showBoxCollider(false);
        ShowDialogController.showClanWarRewardDialog(this.gameObject);
    }
}

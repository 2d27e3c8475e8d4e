/*
 * Shows one row of the reinforcement queue: a run of objects of one unit type, with its count and
 * icon, plus a progress slider and remaining time for the row holding the running reinforcement.
 * Pressing the row removes one object from the client queue and reprices through the dialog;
 * holding repeats that every 0.2 s until release.
 */
using Sfs2X.Entities.Data;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ReinForceItem : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Image troopIcon;
    public Text count_text;
    public Slider time_slider;
    public Text time_text;

    private ReinForceDialog dialog;
    private int trainTime;

    private bool putDown;

    public List<ReinforcementObject> list { get; private set; }
    public ReinforcementObject currentInQueue { get; private set; }

    public void setData ( List<ReinforcementObject> list, ReinForceDialog dialog, ReinforcementObject currentInQueue = null )
    {
        this.list = new List<ReinforcementObject> ( list );
        this.currentInQueue = currentInQueue;

        this.dialog = dialog;
        // Every object in a group shares one unit type, so the first one decides the train time
        // and the icon.
        this.trainTime = UnitManager.instance.getTrainTimeByUnitType ( list [ 0 ].unitTypeId );
        this.count_text.text = string.Format ( "{0}x", list.Count );
        this.troopIcon.sprite = AtlasController.instance.hqUnlockAtlas.getHead ( list [ 0 ].unitTypeId );
    }

    private void Update ()
    {
        if ( currentInQueue == null )
        {
            hideTime ();
        }
        else
        {
            showTime ();
            // The slider rises from 0 toward 1 as the running object's remaining seconds fall
            // against the unit's train time.
            time_slider.value = 1 - ( currentInQueue.timer.remainTimeInSecond / trainTime );
            time_text.text = string.Format ( "{0}", GameUtils.formatDateTime ( currentInQueue.timer.remainTimeInSecond, false ) );
        }
    }

    private void showTime ()
    {
        time_slider.gameObject.SetActive ( true );
        time_text.gameObject.SetActive ( true );
    }

    private void hideTime ()
    {
        time_slider.gameObject.SetActive ( false );
        time_text.gameObject.SetActive ( false );
    }

    /// <summary>
    /// Removes one item: the first one not yet sent to the server if there is one, otherwise the
    /// sent item with the latest client start time.
    /// </summary>
    public void minusReinForce ()
    {
        SoundEffectController.spawn0 ( SoundType.Button );
        ReinforcementObject obj = null;
        // Starts at 0, so a sent object is chosen only if its client start time is above 0; if
        // none is, null is passed on.
        long lastStartTime = 0;

        for ( int i = 0; i < list.Count; i++ )
        {
            if ( list [ i ].isNotSendToServer )
            {
                dialog.reinforcement.removeReinforceInClientQueue ( list [ i ] );
                dialog.updateUnitPriceCaculator ();
                // Returning here removes at most one object per call.
                return;
            }
            else
            {
                if ( list [ i ].clientStartTime > lastStartTime )
                {
                    obj = list [ i ];
                    lastStartTime = obj.clientStartTime;
                }
            }
        }
        dialog.reinforcement.removeReinforceInClientQueue ( obj );

        dialog.updateUnitPriceCaculator ();
    }

    public void OnPointerDown ( PointerEventData eventData )
    {
        minusReinForce ();
        putDown = true;
        // The first repeat comes 0.2 s after the press, then one every 0.2 s, so a one-second hold
        // removes up to six objects, the press included.
        InvokeRepeating ( "press", 0.2f, 0.2f );
    }

    public void OnPointerUp ( PointerEventData eventData )
    {
        putDown = false;
        CancelInvoke ( "press" );
    }

    void press ()
    {
        if ( putDown )
        {
            minusReinForce ();
        }
        else
        {
            CancelInvoke ( "press" );
        }
    }
}

/*
 * Draws one unit button in the reinforcement panel, locked or unlocked, and turns presses into
 * queue additions. For unlocked units it recomputes every frame the casualties not yet queued.
 * Pressing adds one reinforcement of that unit when gold suffices and holding repeats every 0.2 s;
 * a gold shortfall opens the diamond-spend dialog instead.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ReinforceUnitItem : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Image maxLock;
    public Image iconTroop;
    public Image lockImg;
    public Text cost_text;
    public Text casualties_text;
    public GameObject costPanel;

    /// <summary>
    /// ReinForceDialog sets this right after creating the item; it is used to reach the current
    /// queue and to reprice.
    /// </summary>
    [HideInInspector] public ReinForceDialog reinforceDialog;

    public int unitType { get; private set; }
    /// <summary>
    /// Casualties of this unit type minus those already queued, so 5 casualties with 2 queued gives
    /// 3. It stays 0 for locked units, whose casualties are never computed.
    /// </summary>
    public int casualty { get; private set; }

    /// <summary>
    /// ใช้เพื่อบ่งบอกว่า ยูนิต ถูกล๊อค เพื่อแสดงผล
    /// </summary>
    private bool isLock = false;

    public void setData ( int unitType, bool isLock )
    {
        this.unitType = unitType;
        this.isLock = isLock;
    }

    private void Start ()
    {
        iconTroop.sprite = AtlasController.instance.hqUnlockAtlas.getHead ( unitType );

        // Locked units get a full lock overlay that takes raycasts and no cost panel; unlocked
        // ones get a 0.2 fill that lets pointer events pass, plus the train cost.
        if ( this.isLock )
        {
            lockImg.fillAmount = 1;
            costPanel.SetActive ( false );
            lockImg.raycastTarget = true;
        }
        else
        {
            lockImg.fillAmount = 0.2f;
            costPanel.SetActive ( true );
            lockImg.raycastTarget = false;
            cost_text.text = UnitManager.instance.getTrainCostUnitType ( unitType ).ToString ();
        }

        if ( isLock )
        {
            casualties_text.text = string.Empty;
            maxLock.enabled = false;
        }
        else
        { showCasualties (); }
    }
    /// <summary>
    /// Recomputed each frame because the queue also changes from queue rows and from the
    /// reinforce-all button.
    /// </summary>
    private void Update ()
    {
        if ( isLock )
        {
            casualties_text.text = string.Empty;
            maxLock.enabled = false;
        }
        else
        { showCasualties (); }
    }

    private void showCasualties ()
    {
        casualty = ReinforcementController.instance.casualties.getCasualtiesByUnitType ( unitType ) - ( ( ReinforcementController.instance.reinforceList.countUnitInQueue ( unitType ) ) );

        // At zero or below, the count is hidden and the max marker is shown.
        if ( casualty <= 0 )
        {
            casualties_text.gameObject.SetActive ( false );
            maxLock.enabled = true;
        }
        else
        {
            casualties_text.gameObject.SetActive ( true );
            casualties_text.text = casualty.ToString ();
            maxLock.enabled = false;
        }
    }

    public void addMoreReinforce ()
    {
        Debug.LogError ( "addMoreReinforce" );
        SoundEffectController.spawn0 ( SoundType.Button );
        // casualty holds the value from the last Update, so presses within the same frame see the
        // same count.
        if ( casualty > 0 )
        {
            UnitPriceCalculator calculator = new UnitPriceCalculator ( unitType );

            // A new calculator per press prices one unit of this type; any missing gold routes to
            // the diamond dialog and stops the hold repeat.
            if ( calculator.getMissingGold () > 0 )
            {
                ReinforcementObject objectData = ReinforcementObject.NewInstance ( unitType, true );
                ReinforceSpendDiamondDialog dialog = new ReinforceSpendDiamondDialog ( new List<ReinforcementObject> () { objectData }, calculator, null );
                SpendDiamondDialog.static_Show ( dialog, OverlayCanvasController.getIns ().transform );
                CancelInvoke ( "press" );
            }
            else
            {
                ReinforcementObject objectData = ReinforcementObject.NewInstance ( unitType, true );
                reinforceDialog.reinforcement.addQueue ( objectData );
                reinforceDialog.updateUnitPriceCaculator ();
            }
        }
    }
    public void addMoreReinforceButUnitLock ()
    {

    }

    bool putDown;

    public void OnPointerDown ( PointerEventData eventData )
    {
        UnitPriceCalculator calculator = new UnitPriceCalculator ( unitType );

        // When gold is short, the diamond dialog opens if casualties remain, and no hold repeat starts.
        if ( calculator.getMissingGold () > 0 )
        {
            if ( casualty <= 0 )
                return;
            ReinforcementObject objectData = ReinforcementObject.NewInstance ( unitType, true );
            ReinforceSpendDiamondDialog dialog = new ReinforceSpendDiamondDialog ( new List<ReinforcementObject> () { objectData }, calculator, null );
            SpendDiamondDialog.static_Show ( dialog, OverlayCanvasController.getIns ().transform );
        }
        else
        {
            addMoreReinforce ();
            putDown = true;
            // Held presses repeat through press every 0.2 s after the first addition.
            InvokeRepeating ( "press", 0.2f, 0.2f );
        }
    }

    public void OnPointerUp ( PointerEventData eventData )
    {
        putDown = false;
        CancelInvoke ( "press" );
    }

    /// <summary>
    /// Cancels its own repeat when putDown is already false.
    /// </summary>
    void press ()
    {
        if ( putDown )
        {
            addMoreReinforce ();
        }
        else
        {
            CancelInvoke ( "press" );
        }
    }
}

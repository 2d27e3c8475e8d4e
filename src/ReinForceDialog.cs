/*
 * Runs the reinforcement panel for one army type. show loads the prefab and sets the army type;
 * Start then builds the boost calculators, selects the tab whose button name matches and sets the
 * translated labels. Selecting a tab flushes the old queue to the server, rebuilds the unit
 * buttons and reprices the casualties. Every frame Update redraws the queue as rows of same-type
 * runs, shows the diamond boost panel while a reinforcement runs and toggles the reinforce-all
 * gold panel. The unit and queue rows call back into reinforcement and updateUnitPriceCaculator
 * after each change.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ReinForceDialog : BaseDialog
{
    [Header ( "Item" )]
    public GameObject trainItem;
    public GameObject unitItem;

    [Header ( "Content" )]
    public Transform trainContent;
    public Transform unitContent;

    [Header ( "Text" )]
    public Text title_text;
    public Text boost_text;
    public Text diamond_text;
    public Text casuatlies_text;
    public Text goldCostAll_text;
    public Text time_text;

    [Header ( "Button" )]
    public Button[] button_arr = new Button[4];

    [Header ( "BoostObject" )]
    public GameObject boost_panel;
    public GameObject diamond_panel;

    [Header ( "ReAllObject" )]
    public GameObject reAll_panel;
    public GameObject gold_panel;
    public GameObject time_panel;

    /// <summary>
    /// An enum value of 2, for example, gives 602; UnitManager uses it with bLv to split that
    /// building's units into unlocked and locked.
    /// </summary>
    private int bId { get { return 600 + ( int ) armyType; } }
    private int bLv;

    private int countList;

    public ArmyType armyType { get; private set; }

    /// <summary>
    /// Looked up anew on every read, so it follows the current armyType; code that must act on the
    /// previous tab's queue has to read it before armyType changes.
    /// </summary>
    public BaseReinforcement reinforcement
    {
        get { return ReinforcementController.instance.reinforceList.getReinforcementQueue ( armyType ); }
    }

    public List<ReinForceItem> listReinForceItem { get; private set; }

    public int lengthQueue { get { return listReinForceItem.Count; } }

    /// <summary>
    /// Filled once in Start with the four army types; indexing it with any other armyType throws
    /// KeyNotFoundException.
    /// </summary>
    private Dictionary<ArmyType, ReinforcementBoostCalculator> dicBoost;

    /// <summary>
    /// updateGoldCostAll reads this every frame, and Start sets it only through checkCurrentTab,
    /// when a tab button's name matches armyType.
    /// </summary>
    public UnitPriceCalculator unitPriceCaculator { get; private set; }

    /// <summary>
    /// Must run before Start reads armyType; show calls it right after Instantiate, in the same
    /// frame.
    /// </summary>
    public void setData ( ArmyType armyType )
    {
        this.armyType = armyType;
    }

    /// <summary>
    /// Takes an int so a UI button event can pass the army type. checkSendToServer runs while
    /// reinforcement still points at the old tab's queue; only then does the tab switch, the unit
    /// buttons get rebuilt and the price is recalculated.
    /// </summary>
    public void changeTapNoSound ( int armyType )
    {
        reinforcement.checkSendToServer ();
        this.armyType = ( ArmyType ) armyType;
        prepareUnitReinforce ();
        updateUnitPriceCaculator ();
    }
    public void changeTap ( int armyType )
    {
        SoundEffectController.spawn0 ( SoundType.Button );
        changeTapNoSound ( armyType );
    }

    private void Start ()
    {
        initCaculator ();
        checkCurrentTab ();
        setLanguageDialog ();
        TutorialFlowController.Instance.reinforceInfantryWarship3 ( gold_panel );
    }

    /// <summary>
    /// Called after each queue change here and by the unit and queue rows, replacing the calculator
    /// with one built from the current casualties of armyType.
    /// </summary>
    public void updateUnitPriceCaculator () {
        unitPriceCaculator = new UnitPriceCalculator ( ReinforcementController.instance.casualties.getCasuatlyByArmyType ( armyType ) );
    }

    private void initCaculator ()
    {
        dicBoost = new Dictionary<ArmyType, ReinforcementBoostCalculator> ();

        dicBoost.Add ( ArmyType.Infantry, new ReinforcementBoostCalculator ( ArmyType.Infantry ) );
        dicBoost.Add ( ArmyType.Skirmisher, new ReinforcementBoostCalculator ( ArmyType.Skirmisher ) );
        dicBoost.Add ( ArmyType.Supporter, new ReinforcementBoostCalculator ( ArmyType.Supporter ) );
        dicBoost.Add ( ArmyType.Cavalry, new ReinforcementBoostCalculator ( ArmyType.Cavalry ) );
    }

    /// <summary>
    /// Shows tab i-1 only when building 600+i is in the Normal state; for i = 1 that is building
    /// 601 and button_arr[0].
    /// </summary>
    private void checkWarshipBuilding ()
    {
        BuildingV2 building;

        for ( int i = 1; i <= 4; i++ )
        {
            building = HomeSceneController.instance.getById ( 600 + i );

            if ( !building.buildingState.Equals ( BuildingState.Normal ) )
            {
                button_arr [ i - 1 ].gameObject.SetActive ( false );
            }
            else
            { button_arr [ i - 1 ].gameObject.SetActive ( true ); }
        }
    }

    /// <summary>
    /// Resets the queue-row list, then runs changeTapNoSound for each tab button whose name equals
    /// armyType's name.
    /// </summary>
    private void checkCurrentTab ()
    {
        listReinForceItem = new List<ReinForceItem> ();

        for ( int i = 0; i < button_arr.Length; i++ )
        {
            if ( button_arr [ i ].name.Equals ( armyType.ToString () ) )
            { changeTapNoSound ( ( int ) armyType ); }
        }
    }

    private void setLanguageDialog ()
    {
        title_text.text = new ReinforcementLanguage ().getText ();
        boost_text.text = new BoostLanguage ().getText ();
        casuatlies_text.text = string.Format ( "{0} :", new CasualtiesLanguage ().getText () );
    }

    /// <summary>
    /// Destroy is deferred to the end of the frame, so the old unit items disappear after the new
    /// ones are added; unlocked units are added before locked ones, which fixes their order in
    /// unitContent.
    /// </summary>
    private void prepareUnitReinforce ()
    {
        for ( int i = unitContent.childCount - 1; i > -1; i-- )
        { Destroy ( unitContent.GetChild ( i ).gameObject ); }

        ISFSObject unlockUnit = UnitManager.instance.getUnlockUnits ( bId, bLv );
        showUnit ( unlockUnit );

        ISFSObject lockUnit = UnitManager.instance.getLockUnits ( bId, bLv );
        showUnit ( lockUnit, true );
    }

    /// <summary>
    /// Each key is parsed as a unit type id, so a non-numeric key throws FormatException; every key
    /// gets one item under unitContent with a back-reference to this dialog.
    /// </summary>
    private void showUnit ( ISFSObject units, bool isLock = false )
    {
        string[] keys = units.GetKeys ();
        string unitKey = null;
        int unitType;

        GameObject item;
        ReinforceUnitItem unit;

        for ( int i = 0; i < keys.Length; i++ )
        {
            unitKey = keys [ i ];

            unitType = int.Parse ( unitKey );
            item = Instantiate ( unitItem );
            new SetParentJob ( item.transform, unitContent ).exe ();

            unit = item.GetComponent<ReinforceUnitItem> ();
            unit.setData ( unitType, isLock );
            unit.reinforceDialog = this;
        }
    }

    private void Update ()
    {
        showReinforceQueue ();
        mathDiamondBoost ();
        updateGoldCostAll ();
        completeTutClickBoostReinforceinWsInfantry ();
    }

    /// <summary>
    /// Works on a copy of the queue; while a reinforcement runs, the one in progress is put at
    /// index 0. With nothing running and an empty queue, all rows are destroyed and the list is
    /// cleared.
    /// </summary>
    private void showReinforceQueue ()
    {
        List<ReinforcementObject> tempList = new List<ReinforcementObject> ( reinforcement.queue );

        if ( reinforcement.isRunning )
        {
            tempList.Insert ( 0, reinforcement.currentReinforcement );
            List<List<ReinforcementObject>> listObj = prepareListObject ( tempList );
            spawnListQueue ( listObj );
        }
        else if ( tempList.Count > 0 )
        {
            List<List<ReinforcementObject>> listObj = prepareListObject ( tempList );
            spawnListQueue ( listObj );
        }
        else
        {
            clearAllQueue ();
            listReinForceItem.Clear ();
        }
    }

    /// <summary>
    /// Walks the list from its end, opening a new group whenever the unit type id changes, and adds
    /// the open group at i == -1. Types [5, 5, 7, 5] give [[5], [7], [5, 5]]: groups come out in
    /// reverse order, so the element at index 0 always lands in the last group. An empty list would
    /// yield one null group.
    /// </summary>
    private List<List<ReinforcementObject>> prepareListObject ( List<ReinforcementObject> list )
    {
        List<List<ReinforcementObject>> totalList = new List<List<ReinforcementObject>> ();
        List<ReinforcementObject> tempList = null;
        int tempUnitType = 0;
        ReinforcementObject obj = null;

        for ( int i = list.Count - 1; i >= -1; i-- )
        {

            if ( i == -1 )
            {
                totalList.Add ( tempList );
                break;
            }

            obj = list [ i ];
            if ( obj.unitTypeId != tempUnitType )
            {
                if ( tempList != null )
                {
                    totalList.Add ( tempList );
                }

                tempList = new List<ReinforcementObject> ();
                tempUnitType = obj.unitTypeId;
            }

            tempList.Add ( obj );
        }
        return totalList;
    }

    /// <summary>
    /// Row i shows group i, and rows are reused by index. Only the last group can hold the running
    /// reinforcement, so only that row gets its timer. Surplus rows are removed from the end: with
    /// three rows and two groups, index 2 is destroyed.
    /// </summary>
    private void spawnListQueue ( List<List<ReinforcementObject>> listObjcet )
    {
        ReinForceItem obj;

        for ( int i = 0; i < listObjcet.Count; i++ )
        {
            obj = getReinforceInListByIndex ( i );

            if ( i == ( listObjcet.Count - 1 ) )
            {
                if ( reinforcement.isRunning )
                { obj.setData ( listObjcet [ i ], this, reinforcement.currentReinforcement ); }
                else
                { obj.setData ( listObjcet [ i ], this ); }
            }
            else
            {
                obj.setData ( listObjcet [ i ], this );
            }
        }

        if ( listObjcet.Count < listReinForceItem.Count )
        {
            for ( int i = listReinForceItem.Count; i > listObjcet.Count; i-- )
            {
                obj = listReinForceItem [ i - 1 ];
                listReinForceItem.RemoveAt ( i - 1 );

                Destroy ( obj.gameObject );
            }
        }
    }

    /// <summary>
    /// Creates a row only when the index reaches the list's length, which holds because
    /// spawnListQueue asks for indexes in order from 0.
    /// </summary>
    private ReinForceItem getReinforceInListByIndex ( int currentIndexItem )
    {
        if ( listReinForceItem.Count < currentIndexItem + 1 )
        {
            GameObject item = Instantiate ( trainItem );
            new SetParentJob ( item.transform, trainContent ).exe ();

            ReinForceItem obj = item.GetComponent<ReinForceItem> ();
            listReinForceItem.Add ( obj );
            return obj;
        }
        else
        {
            return listReinForceItem [ currentIndexItem ];
        }
    }

    private void clearAllQueue () {
        for ( int i = trainContent.childCount - 1; i >= 0; i-- )
        { Destroy ( trainContent.GetChild ( i ).gameObject ); }
    }
    public ISFSObject getCasualtiesByArmyType () {
        if ( ArmyType.Infantry.Equals ( armyType ) )
        { return ReinforcementController.instance.casualties.infantries; }
        else if ( ArmyType.Skirmisher.Equals ( armyType ) )
        { return ReinforcementController.instance.casualties.skirmishers; }
        else if ( ArmyType.Supporter.Equals ( armyType ) )
        { return ReinforcementController.instance.casualties.suppoters; }
        else if ( ArmyType.Cavalry.Equals ( armyType ) )
        { return ReinforcementController.instance.casualties.cavalries; }

        return null;
    }

    /// <summary>
    /// Panels show only while a reinforcement runs and the boost costs more than zero diamonds.
    /// getTime is divided by 1000 because this formatter takes seconds, as ReinForceItem's use of
    /// it shows; 90000 becomes 90.
    /// </summary>
    private void mathDiamondBoost ()
    {
        if ( reinforcement.isRunning )
        {
            boost_panel.SetActive ( true );
            diamond_panel.SetActive ( true );
            time_panel.SetActive ( true );

            ReinforcementBoostCalculator calculator = dicBoost [ armyType ];
            calculator.update ();

            if ( calculator.getDiamonds () > 0 )
            {
                diamond_text.text = calculator.getDiamonds ().ToString ();
                time_text.text = GameUtils.formatDateTime ( calculator.getTime () / 1000, false );
            }
            else
            {
                boost_panel.SetActive ( false );
                diamond_panel.SetActive ( false );
                time_panel.SetActive ( false );
            }
        }
        else
        {
            boost_panel.SetActive ( false );
            diamond_panel.SetActive ( false );
            time_panel.SetActive ( false );
        }
    }

    /// <summary>
    /// With no reinforcement in progress only the tutorial check runs; otherwise the calculated
    /// diamonds are spent, or the diamond shop opens when they are short.
    /// </summary>
    public void boostQueue () {
        if ( reinforcement.currentReinforcement != null )
        {
            ReinforcementBoostCalculator calculator = dicBoost [ armyType ];
            calculator.update ();
            int diamonds = calculator.getDiamonds ();

            if ( SmartFoxConnection.isEnoughDiamond ( diamonds ) )
            { reinforcement.boostQueue ( diamonds ); }
            else
            {
                ShopDialog.getIns ().show (
                    OverlayCanvasController.getIns ().transform, ShopDialog.TypeShop.Diamond );
            }
        }
        completeTutClickBoostReinforceinWsInfantry ();
    }

    /// <summary>
    /// The gold and reinforce-all panels are hidden when the total is zero or less.
    /// </summary>
    private void updateGoldCostAll ()
    {
        if ( unitPriceCaculator.getTotalGolds () <= 0 )
        {
            gold_panel.SetActive ( false );
            reAll_panel.SetActive ( false );
        }
        else
        {
            gold_panel.SetActive ( true );
            reAll_panel.SetActive ( true );
            goldCostAll_text.text = unitPriceCaculator.getTotalGolds ().ToString ();
        }
    }

    public void reinforceAll ()
    {
        TutorialFlowController.Instance.reinforceInfantryWarship4 ( boost_panel );
        // Priced again from the casualties and gold of now, as the list below is built.
        updateUnitPriceCaculator ();
        ReinforceUnitItem obj;
        List<ReinforcementObject> list = new List<ReinforcementObject> ();

        // Adds one object per remaining casualty of each unit item, so an item with casualty 3
        // adds three. Locked items keep casualty 0, since their Update never computes it, and add
        // nothing.
        for ( int i = unitContent.childCount - 1; i > -1; i-- )
        {
            obj = unitContent.GetChild ( i ).gameObject.GetComponent<ReinforceUnitItem> ();

            if ( obj.casualty > 0 )
            {
                for ( int k = 0; k < obj.casualty; k++ )
                {
                    list.Add ( ReinforcementObject.NewInstance ( obj.unitType, true ) );
                }
            }
        }

        // With enough gold the whole list is sent with its gold total and the price recalculated;
        // otherwise the same list goes to the diamond-spend dialog.
        if ( SmartFoxConnection.isEnoughGold ( unitPriceCaculator.getTotalGolds () ) )
        {
            reinforcement.reinforceAll ( list, unitPriceCaculator.getTotalGolds (), 0 );
            updateUnitPriceCaculator ();
        }
        else
        {
            ReinforceAllSpendDiamond spend0 = new ReinforceAllSpendDiamond ( list, reinforcement, unitPriceCaculator, this );
            SpendDiamondDialog.static_Show ( spend0, OverlayCanvasController.getIns ().transform );
        }
    }

    /// <summary>
    /// Loads the prefab from Resources, parents it to the overlay canvas and sets the army type
    /// before its Start runs.
    /// </summary>
    public static void show ( ArmyType armyType )
    {
        GameObject prefab = Resources.Load<GameObject> ( "Prefabs/Dialogs/ReinForceDialog/ReinforcePanel" );
        GameObject obj = Instantiate ( prefab );
        new SetParentJob ( obj.transform, OverlayCanvasController.getIns ().transform ).exe ();
        ReinForceDialog dialog = obj.GetComponent<ReinForceDialog> ();
        dialog.setData ( armyType );
    }

    /// <summary>
    /// Flushes all four army queues, not only the current tab's.
    /// </summary>
    protected override void OnDestroy () {
        ReinforcementController.instance.reinforceList.infantry.checkSendToServer ();
        ReinforcementController.instance.reinforceList.skirmisher.checkSendToServer ();
        ReinforcementController.instance.reinforceList.supporter.checkSendToServer ();
        ReinforcementController.instance.reinforceList.cavalry.checkSendToServer ();
    }

    /// <summary>
    /// Runs every frame from Update and after a boost, and closes the dialog once the tutorial
    /// reports that step done.
    /// </summary>
    private void completeTutClickBoostReinforceinWsInfantry () {
        if ( TutorialFlowController.Instance.reinforceInfantryWarship5 () )            
        { closeDialog ( gameObject ); }
    }

}

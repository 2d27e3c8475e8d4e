/*
 * Builds a dialog that lists units lost as casualties, one row per unit type with its count. It
 * offers to replace them with gold or instantly with diamonds. show instantiates the prefab and
 * calls setData, which closes the dialog at once when the casualty map is empty; otherwise it
 * creates the calculators, fills the rows, flattens the counts into a list of ReinforcementObject
 * and sets the texts. The gold path queues each object by army type, or opens a spend-diamond
 * dialog when gold is short. Both purchase paths refresh the originating ReinforceButton and
 * destroy the dialog.
 */
using System;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class ReinforceAllDialog : BaseDialog
{

    public static void show(ISFSObject casualtyAll, ReinforceButton button)
    {
        String name = "Prefabs/Dialogs/ReinForceDialog/ReinforceAllDialog/ReinforceAllDialog";
        GameObject resources = Resources.Load<GameObject>(name);
        GameObject ins = UnityEngine.Object.Instantiate(resources);
        new SetParentJob(ins.transform, OverlayCanvasController.getIns().transform).exe();

        ReinforceAllDialog rd = ins.GetComponent<ReinforceAllDialog>();

        rd.setData(casualtyAll, button);
    }

    public Text title;
    public Text desc;
    public Text diamond_text;
    public Text gold_text;
    public Text instant_text;
    public GameObject instant_button;
    public GameObject gold_button;
    public Text reinforce_text;
    public GameObject reinforceAllItem;
    public Transform content;


    private ISFSObject casualtyAll;
    private ReinforceButton _reinforceAllButton;
    private UnitPriceCalculator unitCaculator;
    private ReinforcementInstantAllCalculator instantCaculator;
    private List<ReinforcementObject> list = new List<ReinforcementObject>();

    public void setData(ISFSObject casualtyAll, ReinforceButton reinforceAllButton)
    {
        // On a null or key-less map, the dialog shows a wait notice and destroys itself. No field
        // is set, so no button handler should run on it.
        if (casualtyAll == null || casualtyAll.GetKeys().Length <= 0)
        {
            new WaitingASecondNotifycationAdapter().show();
            Destroy(gameObject);
            return;
        }



        this.casualtyAll = casualtyAll;
        // The calculators must exist before showData, because setLanguague4Dialog reads gold and
        // diamond totals from them.
        initCaculator();

        showData();

        _reinforceAllButton= reinforceAllButton;

        // The instant button is hidden when auto-reinforce is on for the current user.
        instant_button.SetActive(!UserController.getAutoReinforceBool(SmartFoxConnection.getMe()));

        TutorialFlowController.Instance.reinforceWorldMapStep2(gold_button);

    }

    private void initCaculator()
    {
        unitCaculator = new UnitPriceCalculator();

        instantCaculator = new ReinforcementInstantAllCalculator();
    }

    private void showData()
    {
        list.Clear();
        String[] keys = casualtyAll.GetKeys();
        int unitType, count;
        for (int i = 0; i < keys.Length; i++)
        {
            // Keys are unit type ids written as decimal strings. int.Parse throws on any key that
            // is not numeric.
            unitType = int.Parse(keys[i]);
            count = casualtyAll.GetInt(keys[i]);
            showUnit(unitType, count);
            addList(unitType, count);
        }

        setLanguague4Dialog();
    }

    private void showUnit(int unitType, int count)
    {
        GameObject ins = UnityEngine.Object.Instantiate(reinforceAllItem);
        new SetParentJob(ins.transform, content).exe();

        ReinforceAllItem item = ins.GetComponent<ReinforceAllItem>();
        item.icon.sprite = AtlasController.instance.hqUnlockAtlas.getHead(unitType);

        item.num.text = "x" + count;


    }

    private void addList(int unitType, int count)
    {
        // A count of 3 adds three separate objects, so list.Count is the total number of units,
        // which the tracking calls report.
        for (int i = 0; i < count; i++)
        {
            list.Add(ReinforcementObject.NewInstance(unitType, true));
        }
    }

    private void setLanguague4Dialog()
    {
        instant_text.text = new TextInstant().getText();

        reinforce_text.text = new ReinforceLanguage().getText();

        gold_text.text = unitCaculator.getTotalGolds().ToString();

        diamond_text.text = instantCaculator.getDiamond().ToString();

        title.text = new ReinforceLanguage().getText();

        desc.text = new NoteReinforceAllDialog().getText();
    }

    [Header("ReinforceDiamond")]
    public Button reinforceDiamond_button;
    public Text reinforce_diamond_text;

    /// <summary>
    /// Switches the same dialog into a confirmation view. It replaces the title and description,
    /// hides the parents of the instant and reinforce labels, and shows the diamond button with its
    /// cost.
    /// </summary>
    public void showConFirmReinforceBydiamond()
    {
        title.text = new TitleInstantReinforce().getText();

        desc.text = new NoteInstantReinforceLanguage().getText();

        instant_text.transform.parent.gameObject.SetActive(false);
        reinforce_text.transform.parent.gameObject.SetActive(false);
        reinforceDiamond_button.gameObject.SetActive(true);
        reinforce_diamond_text.text = instantCaculator.getDiamond().ToString();


    }

    public void reinforceByDiamond()
    {
        if (SmartFoxConnection.isEnoughDiamond(instantCaculator.getDiamond()))
        {
            String[] keys = casualtyAll.GetKeys();
            int value;
            // Every count is negated in place, for example 5 becomes -5, before the map goes to
            // updateCasualties. The map is the same object ReinforceButton passed in, so its
            // contents change too.
            foreach (String key in keys)
            {
                value = casualtyAll.GetInt(key);
                casualtyAll.PutInt(key, -value);
            }
            ReinforcementController.instance.casualties.updateCasualties(casualtyAll);
            // The instant path passes an empty list, zero and the diamond cost to the infantry
            // queue's reinforceAll. The queued objects in list are not used here.
            ReinforcementController.instance.reinforceList.infantry.reinforceAll(new List<ReinforcementObject>(), 0, instantCaculator.getDiamond());
           _reinforceAllButton.check();


            new ReinforceAllTracking(list.Count).tracking();
        }
        else
        {
            ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Diamond);
        }

        // The dialog is destroyed on both branches, whether the purchase went through or the shop
        // was opened.
        Destroy(gameObject);
    }

    public void reinforceByGold()
    {
        SoundEffectController.spawn0(SoundType.Button2);
        // When gold falls short, the flat list, the calculator and the button are handed to the
        // spend-diamond dialog, which takes over the purchase.
        if (unitCaculator.getMissingGold()>0)
        {
            ReinforceSpendDiamondDialog adapter = new ReinforceSpendDiamondDialog( list, unitCaculator, _reinforceAllButton);
            SpendDiamondDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
        }
        else
        {
            ReinforcementObject temp = null;
            for (int i = 0; i < list.Count; i++)
            {
                temp = list[i];
                // The army type comes from integer division of the unit type id. For example, unit
                // type 23 gives 23 / 10 = 2, so it goes to ArmyType 2.
                ReinforcementController.instance.reinforceList.getReinforcementQueue((ArmyType)(temp.unitTypeId / 10)).addQueue(temp);
            }


            new ReinforceAllTracking(list.Count).tracking();

            // All objects are queued first, then each of the four army queues is asked whether to
            // send to the server.
            ReinforcementController.instance.reinforceList.infantry.checkSendToServer();
            ReinforcementController.instance.reinforceList.skirmisher.checkSendToServer();
            ReinforcementController.instance.reinforceList.supporter.checkSendToServer();
            ReinforcementController.instance.reinforceList.cavalry.checkSendToServer();

            _reinforceAllButton.check();


        }


        Destroy(gameObject);
    }


}

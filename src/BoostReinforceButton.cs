/*
 * Every frame, this collects all waiting and in-progress reinforcements across army types 1 to 4.
 * When any exist, it shows an icon with the diamond cost of boosting them all. Otherwise it hides
 * the icon. The calculator is created in Start and refreshed inside check before its diamond count
 * is read. Clicking compares that count with the player's diamonds. If there are too few, it opens
 * the diamond shop; otherwise it opens an instant dialog carrying the same count.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BoostReinforceButton : MonoBehaviour
{

    public GameObject icon;
    public Text num;
    private List<ReinforcementObject> list;
    private ReinforcementBoostAllCalculator boostCaculator;

    void Start()
    {
        boostCaculator = new ReinforcementBoostAllCalculator();
    }

    // Update is called once per frame
    void Update()
    {
        check();
    }

    private void check()
    {
        list = getList();
        if (list != null && list.Count > 0)
        {
            icon.SetActive(true);
            // While the icon is shown, it is handed to the tutorial controller and the tutorial
            // step on every frame, not just once.
            TutController.ins().addData(icon.gameObject);
            // The calculator is refreshed before changeBoostDiamond reads from it, so the label
            // shows this frame's cost rather than the previous one.
            boostCaculator.update();
            changeBoostDiamond();
            TutorialFlowController.Instance.reinforceWorldMapStep3(icon);
        }
        else
        { icon.SetActive(false); }
    }

    private List<ReinforcementObject> getList()
    {
        BaseReinforcement base1 = null;
        List<ReinforcementObject> list = new List<ReinforcementObject>();
        // The integers 1 to 4 are cast directly to ArmyType, so only those four enum values are
        // scanned.
        for (int i = 1; i <= 4; i++)
        {
            base1 = ReinforcementController.instance.reinforceList.getReinforcementQueue((ArmyType)i);
            if (base1 != null)
            {
                for (int j = 0; j < base1.queue.Count; j++)
                {
                    list.Add(base1.queue[j]);
                }
                // For each army type, the queued items are added first and the current one last. A
                // type with neither adds nothing.
                if (base1.currentReinforcement != null)
                {
                    list.Add(base1.currentReinforcement);
                }
            }
        }

        return list;
    }

    private void changeBoostDiamond()
    {
        num.text = boostCaculator.getDiamonds().ToString();
    }

    public void onClick()
    {
        SoundEffectController.spawn0(SoundType.Button2);
        // The cost is read from the calculator again on click. It therefore matches whatever the
        // last Update computed.
        if (!SmartFoxConnection.isEnoughDiamond(boostCaculator.getDiamonds()))
        {
            ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Diamond);
            return;
        }

        ReinforceBoostAllArmyAdapter adapter = new ReinforceBoostAllArmyAdapter(boostCaculator.getDiamonds());
        InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
    }
}

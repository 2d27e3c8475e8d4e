/*
 * Works out, per unit type, how many casualties are not yet covered by queued reinforcements
 * across four army types. The button is shown only when some remain. check runs on enable, and
 * again on the server's "casualties" and "update_reinforcement" responses. It also runs just
 * before opening the dialog, so the dialog always gets a fresh map. A click passes that map and
 * this button to ReinforceAllDialog, which calls check again after a purchase.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Core;
using Sfs2X.Logging;
using Sfs2X.Requests;
using Sfs2X;
using Sfs2X.Entities;
using Sfs2X.Util;
using Sfs2X.Entities.Data;
using Sfs2X.Exceptions;

public class ReinforceButton : RisingMonoBehaviour
{
    public Image reinforce_img;
    public Button button;

    private ISFSObject casualty;

    private ArmyType[] armyTypes = new ArmyType[] { ArmyType.Infantry, ArmyType.Skirmisher, ArmyType.Supporter, ArmyType.Cavalry };

    void Awake()
    {
        // The response handler is registered only when sfs is set at Awake. Without it, only
        // OnEnable and clicks refresh the button.
        if (sfs != null)
        {
            addExtensionResponseHandler();
        }
    }

    void OnEnable()
    {
        check();
    }

    public void check()
    {
        casualty = getCasualtyAll();
        // A null or empty map hides the button, and the method stops before the tutorial
        // registration.
        if (casualty == null || casualty.GetKeys().Length == 0)
        {
            button.gameObject.SetActive(false);
            return;
        }

        button.gameObject.SetActive(true);
        TutController.ins().addData(button.gameObject);
    }

    protected override void handleExtensionResponse(string cmd, ISFSObject data)
    {
        if ("casualties".Equals(cmd))
        {
            check();
        }
        else if ("update_reinforcement".Equals(cmd))
        {
            check();
        }
    }

    private ISFSObject getCasualtyAll()
    {

        ReinforcementController instance = ReinforcementController.instance;

        ISFSObject all = SFSObject.NewInstance();
        BaseReinforcement reinforcement = null;

        ISFSObject casualty = null;
        int count = 0;

        String[] keys = null;
        for (int i = 0; i < armyTypes.Length; i++)
        {
            casualty = instance.casualties.getCasuatlyByArmyType(armyTypes[i]);
            if (casualty != null && casualty.GetKeys().Length > 0)
            {
                reinforcement = instance.reinforceList.getReinforcementQueue(armyTypes[i]);
                keys = casualty.GetKeys();
                for (int j = 0; j < keys.Length; j++)
                {
                    count = casualty.GetInt(keys[j]);
                    // Units already queued are subtracted from the casualty count. For example, 5
                    // lost and 3 queued leaves 2. If 5 or more are queued, the key is left out.
                    count -= reinforcement.countUnitInQueue(int.Parse(keys[j]));
                    if (count > 0)
                    {
                        // All army types write into one map. If a key appears under two types, the
                        // later PutInt overwrites the earlier value.
                        all.PutInt(keys[j], count);
                    }
                }
            }
        }

        return all;
    }

    public void onClick()
    {
        SoundEffectController.spawn0(SoundType.Button2);
        check();
        ReinforceAllDialog.show(casualty,this);

    }
}

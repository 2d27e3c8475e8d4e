/*
 * Builds one selectable item per stage of the given land, then preselects the first. The fight
 * button starts a scout request and raises a cloud cover. When the "battleScout" reply arrives, it
 * is stamped with the selected stage and next puzzle and passed on to the battle. The isScouting
 * flag ties the request to its reply: it blocks repeat requests while one is pending and makes the
 * handler ignore scout replies this dialog did not ask for.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// Lists the stages of one training camp land (puzzle list master data with the land's progress).
/// Fight scouts the land; the "battleScout" reply, which the world map leaves to this dialog, is
/// started as the selected stage's next puzzle.
/// </summary>
public class TrainingCampDialog : BaseDialog
{
    public TrainingCampDialogItem itemPrefab;
    public Transform content;
    public TraningCampFightBehaviour fightBehaviour;

    private LandV2 land;
    private TrainingCampDialogItem selectedItem;
    private List<TrainingCampDialogItem> items = new List<TrainingCampDialogItem>();
    private bool isScouting;

    public void setData(LandV2 land)
    {
        this.land = land;
        // Keeps only the master-data puzzles of this land, keyed by int.
        Dictionary<int, MTrainingCamp> camps = MTrainingCamp.Utils.filter(MTrainingCamp.Utils.toDic(RuntimeCenterData.PUZZLE_LIST), land.id);
        // Each value merges a puzzle with the land's saved progress, which supplies stage and
        // nextPuzzleId.
        foreach (MTrainingCamp.TrainingCampValue value in MTrainingCamp.Utils.convert2Value(camps, new TorlaLia.SFSTrainingCamp(land.landData)).Values)
        {
            TrainingCampDialogItem item = Instantiate(itemPrefab);
            new SetParentJob(item.transform, content).exe();
            item.transform.localScale = Vector3.one;
            item.trainingCampValue = value;
            // The lambda captures the per-iteration item, so each click selects its own row.
            item.onClickItem.AddListener(v => select(item));
            items.Add(item);
        }
        fightBehaviour.onClickFight.AddListener(fight);
        // With no stages nothing is selected, and selectedItem stays null.
        if (items.Count > 0)
        {
            select(items[0]);
        }
    }

    private void select(TrainingCampDialogItem selected)
    {
        selectedItem = selected;
        foreach (TrainingCampDialogItem item in items)
        {
            item.setSelected(item == selected);
        }
        fightBehaviour.trainingCampValue = selected.trainingCampValue;
    }

    private void fight(MTrainingCamp.TrainingCampValue value)
    {
        // Ignores taps while a scout is pending or the selected stage cannot be attacked. The
        // check reads selectedItem, not the value passed in.
        if (isScouting || !selectedItem.uiTrainingCampBinder.canAttack)
        {
            return;
        }
        isScouting = true;
        // The handler is registered before the request is sent, so the reply cannot arrive
        // unheard.
        addExtensionResponseHandler();
        CloudCoverController.show0(CloudCoverController.Anims.cover, null);
        GlobalService.battleScout(land.id, (int)BattleType.TrainingGround);
    }

    protected override void handleExtensionResponse(string cmd, ISFSObject data)
    {
        if (isScouting && "battleScout".Equals(cmd))
        {
            isScouting = false;
            // The stage and puzzle are taken from the item selected now, not when fight was
            // tapped.
            data.PutInt("stage_id", selectedItem.trainingCampValue.stage);
            data.PutInt("puzzle_id", selectedItem.trainingCampValue.nextPuzzleId);
            WorldMapSceneController.instance.moveToBattle(data);
            // The dialog is destroyed only after the battle has been handed the data.
            Destroy(gameObject);
        }
    }
}

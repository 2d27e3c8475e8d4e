/*
 * Connects a campaign battle to the SmartFox server. The constructor keeps the scout reply and
 * subscribes four response handlers on the shared connection. A start is allowed only while
 * campaign turns remain. The start request stores a StartBattleAction that runs only on an
 * error-free reply. Exit, retreat and end each send their request and then detach the handlers. On
 * end, the surviving right-side entries are packed into a remaining-enemy object, and saveReplay
 * uploads the battle with the recorded user actions and random state.
 */
using UnityEngine.Events;
namespace TorlaLia {
    public class ServerCampaignBattleDataAdapter : ServerBaseBattleDataAdapter {
        private CampaignBattleMessage.Scout.OutputMessage scoutMessage;
        public ServerCampaignBattleDataAdapter (CampaignBattleMessage.Scout.OutputMessage outputMessage) : base (outputMessage.battleData) {
            this.scoutMessage = outputMessage;
            registHandlers ();
        }
        /// <summary>
        /// The cost here is the campaign turn count held in the user variables, not a resource
        /// amount.
        /// </summary>
        public override int getPlayerBattleCost () {
            return SmartFoxConnection.getIns ().userVariableController.campaignTurn; ;
        }
        public override bool checkSendStartBattle () {
            int myAttackCount = getPlayerBattleCost ();
            // With zero or negative turns left, the out-of-turns notice is shown under the
            // player's nickname and the start request is never sent.
            if (myAttackCount <= 0) {
                new OutOfCampaignAttackNotifycationAdapter (this.playerNickName).show ();
                return false;
            }
            return true;
        }
        /// <summary>
        /// The action is kept until the start reply arrives, where it is either run or dropped.
        /// </summary>
        public override void sendStartBattle (StartBattleAction startBattleAction) {
            this.startBattleAction = startBattleAction;
            sendStartMessage ();
        }
        /// <summary>
        /// The handlers are detached right after the exit request goes out, so this adapter stops
        /// listening from then on.
        /// </summary>
        public override void onPlayerBack () {
            base.onPlayerBack ();
            sendExitMessage ();
            removeHandlers ();
        }
        public override void onPlayerRetreat () {
            base.onPlayerRetreat ();
            sendRetreatMessage ();
            removeHandlers ();
        }

        /// <summary>
        /// Builds the enemy's survivors from rightUnit. An id found in the original unit map adds
        /// one unit. A hero id adds the hero with its stored int array. A building id adds a gate
        /// with its current HP truncated to int, or adds a tower. Any other id, and any building
        /// that is neither gate nor tower, is dropped. Example: two surviving units with id 5 cause
        /// addUnit(5, 1) to be called twice.
        /// </summary>
        public override void sendEndBattle (System.Collections.Generic.List<UnitV2> leftUnit, System.Collections.Generic.List<UnitV2> rightUnit, UnitSide winSide) {
            CampaignLandEnemy.Builder builder = new CampaignLandEnemy.Builder ();
            // The building ids are copied into a List so that Contains can test membership.
            var listBuilding = new System.Collections.Generic.List<int> (this.battleDataWrapper.rightBuildings);
            foreach (UnitV2 item in rightUnit) {
                // The unit and hero maps are keyed by the id as a string, so each lookup uses
                // ToString.
                if (this.battleDataWrapper.rightUnits.ContainsKey (item.unitId.ToString ())) {
                    builder.addUnit (item.unitId, 1);
                } else if (this.battleDataWrapper.rightHeroes.ContainsKey (item.unitId.ToString ())) {
                    builder.addHero (item.unitId, this.battleDataWrapper.rightHeroes.GetIntArray (item.unitId.ToString ()));
                } else {
                    if (listBuilding.Contains (item.unitId)) {
                        if (item.isGate ()) {
                            builder.addGate (item.unitId, (int) item.getHP ());
                        } else if (item.isTower ()) {
                            builder.addTower (item.unitId);
                        }
                    }
                }
            }

            // The battle counts as won when the winning side equals the player's side, whichever
            // side that is.
            this.sendEndMessage (winSide == this.playerSide, builder.buildEnemy ());
            removeHandlers ();
        }
        private void sendStartMessage () {
            CampaignBattleMessage.Start.InputMessage inputMessage = CampaignBattleMessage.Start.InputMessage.builder ()
                .build ();
            SmartFoxConnection.getIns ().sendRealMessage ("camp_start_battle", inputMessage, false);
        }
        private void sendExitMessage () {
            CampaignBattleMessage.Exit.InputMessage inputMessage = CampaignBattleMessage.Exit.InputMessage.builder ()
                .build ();
            SmartFoxConnection.getIns ().sendRealMessage ("camp_exit_battle", inputMessage, false);
        }

        private void sendRetreatMessage () {
            CampaignBattleMessage.Retreat.InputMessage inputMessage = CampaignBattleMessage.Retreat.InputMessage.builder ()
                .build ();
            SmartFoxConnection.getIns ().sendRealMessage ("camp_retreat_battle", inputMessage, false);
        }
        private void sendEndMessage (bool isWin, Sfs2X.Entities.Data.ISFSObject remainEnemy) {
            CampaignBattleMessage.End.InputMessage inputMessage = CampaignBattleMessage.End.InputMessage.builder ()
                .withIsWin (isWin).withRemainEnemy (remainEnemy)
                .build ();
            SmartFoxConnection.getIns ().sendRealMessage ("camp_end_battle", inputMessage, false);
        }
        /// <summary>
        /// The handlers are attached in the constructor to the singleton connection, so they stay
        /// attached until back, retreat or end calls removeHandlers.
        /// </summary>
        private void registHandlers () {
            SmartFoxConnection.getIns ().sfsCampaignBattleStartHandler.AddListener (handleBattleStartMessage);
            SmartFoxConnection.getIns ().sfsCampaignBattleExitHandler.AddListener (handleBattleExitMessage);
            SmartFoxConnection.getIns ().sfsCampaignBattleRetreatHandler.AddListener (handleBattleRetreatMessage);
            SmartFoxConnection.getIns ().sfsCampaignBattleEndHandler.AddListener (handleBattleEndMessage);
        }
        /// <summary>
        /// On success, the stored action runs once and is cleared. On any error, the action is
        /// discarded without running. A notice matching the error code is shown, or none for other
        /// codes, and the start button is made clickable again so the player can retry.
        /// </summary>
        private void handleBattleStartMessage (CampaignBattleMessage.Start.OutputMessage outputMessage) {
            if (outputMessage.errorCode == CampaignBattleMessage.Start.OutputMessage.ErrorCode.NO_ERROR) {
                if (this.startBattleAction != null) {
                    this.startBattleAction.doAction ();
                }
                this.startBattleAction = null;
            } else {
                if (outputMessage.errorCode == CampaignBattleMessage.Start.OutputMessage.ErrorCode.ERROR_ATTACKING) {
                    new LandIsAttackedNotifycationAdapter (string.Empty).show ();
                } else if (outputMessage.errorCode == CampaignBattleMessage.Start.OutputMessage.ErrorCode.ERROR_MISSING_CLAN_TAG) {
                    new LeaveOutRoomClanNotifycationAdapter ().show ();
                } else if (outputMessage.errorCode == CampaignBattleMessage.Start.OutputMessage.ErrorCode.ERROR_OVER_TIME) {
                    new OvertimeStartBattleNotificationAdapter (this.battleDataWrapper.attackerName).show ();
                } else if (outputMessage.errorCode == CampaignBattleMessage.Start.OutputMessage.ErrorCode.ERROR_OUT_OF_MEMBER_TURN) {
                    new OutOfCampaignAttackNotifycationAdapter (this.battleDataWrapper.attackerName).show ();
                }

                PreStartBattleHandler.getIns ().interactableButtonStart (true);
                this.startBattleAction = null;
            }
        }
        /// <summary>
        /// The replies to exit, retreat and end are subscribed but do nothing.
        /// </summary>
        private void handleBattleExitMessage (CampaignBattleMessage.Exit.OutputMessage outputMessage) {

        }
        private void handleBattleRetreatMessage (CampaignBattleMessage.Retreat.OutputMessage outputMessage) {

        }
        private void handleBattleEndMessage (CampaignBattleMessage.End.OutputMessage outputMessage) {

        }
        private void removeHandlers () {
            SmartFoxConnection.getIns ().sfsCampaignBattleStartHandler.RemoveListener (handleBattleStartMessage);
            SmartFoxConnection.getIns ().sfsCampaignBattleExitHandler.RemoveListener (handleBattleExitMessage);
            SmartFoxConnection.getIns ().sfsCampaignBattleRetreatHandler.RemoveListener (handleBattleRetreatMessage);
            SmartFoxConnection.getIns ().sfsCampaignBattleEndHandler.RemoveListener (handleBattleEndMessage);
        }

        /// <summary>
        /// Saves the replay with the player placed on the left side, using the units and heroes the
        /// player brought in. The random adapter's state and the user actions are included so the
        /// battle can be replayed. The casts throw InvalidCastException if userActions is not a
        /// BattleUserAction or randomAdapter is not a NormalRandomAdapter. The result is true when
        /// the player's side won.
        /// </summary>
        public override void saveReplay (Sfs2X.Entities.Data.ISFSObject casualty, UnitSide winSide) {
            BattleUserAction battleUserAction = (BattleUserAction) this.userActions;
            BattleData.Builder builder = new BattleData.Builder ();
            builder.with (this.battleDataWrapper.rawBattleData);
            builder.withLeftUnits (this.playerUnitInBattle);
            builder.withLeftHeroes (this.playerHeroInBattle);
            builder.withRandomSFSObject (((NormalRandomAdapter) this.randomAdapter).toSFSObject ());
            builder.withUserActions (battleUserAction.toSFSArray ());
            builder.withPlayerSide (true);
            builder.withResult (this.playerSide == winSide);
            // The land type comes from the scout reply kept by the constructor.
            CampaignBattleHistoryMessage.Save.InputMessage inputMessage = CampaignBattleHistoryMessage.Save.InputMessage.builder ()
                .withBattleData (builder.battleData)
                .withBattleVersion (BattleVersion.BATTLE_VERSION)
                .withLandType (this.scoutMessage.sfsCampaignLand.LandType)
                .build ();
            SmartFoxConnection.getIns ().sendRealMessage ("save_campaign_replay", inputMessage, false);
        }
    }
}

/*
 * Connects a revenge battle to the SmartFox server. The constructor keeps the scout reply and
 * subscribes four response handlers on the shared connection. A start is allowed only when the
 * player holds enough of the cost resource and the opponent is not online. The start request
 * stores a StartBattleAction that runs only on an error-free reply. Exit, retreat and end each
 * send their request and then detach the handlers. On end, the surviving right-side entries are
 * packed into a remaining-enemy object.
 */
using UnityEngine.Events;
namespace TorlaLia {
    public class ServerRevengeBattleDataAdapter : ServerBaseBattleDataAdapter {
        private RevengeMessage.Scout.OutputMessage scoutMessage;
        public ServerRevengeBattleDataAdapter (RevengeMessage.Scout.OutputMessage outputMessage) : base (outputMessage.battleData) {
            this.scoutMessage = outputMessage;
            registHandlers ();
        }
        public override int getPlayerBattleCost () {
            // The player's current amount of whatever resource battleCostType names.
            return SmartFoxConnection.getIns ().userVariableController.getUserCost (this.battleCostType);
        }
        public override bool checkSendStartBattle () {
            int myCost = getPlayerBattleCost ();
            // On a shortfall, food or ticket costs open the spend-diamond dialog for the missing
            // amount. Example: a cost of 50 food with 30 held opens it for 20 food. Any other cost
            // type refuses the start with nothing shown.
            if (this.battleCostValue > myCost) {
                if (ResourceType.food.ToString ().Equals (this.battleCostType)) {
                    StartBattleSpendDiamondDialogAdapter data = new StartBattleSpendDiamondDialogAdapter (this.battleCostValue - myCost, ResourceType.food);
                    SpendDiamondDialog.static_Show (data, OverlayCanvasController.getIns ().transform);
                    return false;
                } else if (ResourceType.ticket.ToString ().Equals (this.battleCostType)) {
                    StartBattleSpendDiamondDialogAdapter data = new StartBattleSpendDiamondDialogAdapter (this.battleCostValue - myCost, ResourceType.ticket);
                    SpendDiamondDialog.static_Show (data, OverlayCanvasController.getIns ().transform);
                    return false;
                }
                return false;
            } else {
                // Even with enough resource, an online opponent blocks the start; the notice is
                // shown and the start button is enabled again right away.
                if (this.canStartBattle == eCanStartBattle.oponent_online) {
                    new EnemyIsOnlineNotifycationAdapter ().show ();
                    PreStartBattleHandler.getIns ().interactableButtonStart (true);
                    return false;
                }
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
        /// Builds the enemy's survivors from rightUnit. An id found in the unit map adds one unit.
        /// A hero id adds the hero with its int array. A building id adds a gate with its HP
        /// truncated to int, or adds a tower. Any other id, and any building that is neither gate
        /// nor tower, is dropped.
        /// </summary>
        public override void sendEndBattle (System.Collections.Generic.List<UnitV2> leftUnit, System.Collections.Generic.List<UnitV2> rightUnit, UnitSide winSide) {
            CampaignLandEnemy.Builder builder = new CampaignLandEnemy.Builder ();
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

            // The battle counts as won when the winning side equals the player's side.
            this.sendEndMessage (winSide == this.playerSide, builder.buildEnemy ());
            removeHandlers ();
        }
        private void sendStartMessage () {
            RevengeMessage.Start.InputMessage inputMessage = RevengeMessage.Start.InputMessage.builder ()
                .build ();
            SmartFoxConnection.getIns ().sendRealMessage ("camp_start_battle", inputMessage, false);
        }
        private void sendExitMessage () {
            RevengeMessage.Exit.InputMessage inputMessage = RevengeMessage.Exit.InputMessage.builder ()
                .build ();
            SmartFoxConnection.getIns ().sendRealMessage ("camp_exit_battle", inputMessage, false);
        }

        private void sendRetreatMessage () {
            RevengeMessage.Retreat.InputMessage inputMessage = RevengeMessage.Retreat.InputMessage.builder ()
                .build ();
            SmartFoxConnection.getIns ().sendRealMessage ("camp_retreat_battle", inputMessage, false);
        }
        private void sendEndMessage (bool isWin, Sfs2X.Entities.Data.ISFSObject remainEnemy) {
            RevengeMessage.End.InputMessage inputMessage = RevengeMessage.End.InputMessage.builder ()
                .withIsWin (isWin)
                .withRemainEnemy (remainEnemy)
                .build ();
            SmartFoxConnection.getIns ().sendRealMessage ("camp_end_battle", inputMessage, false);
        }
        /// <summary>
        /// The handlers are attached in the constructor to the singleton connection, so they stay
        /// attached until back, retreat or end calls removeHandlers.
        /// </summary>
        private void registHandlers () {
            SmartFoxConnection.getIns ().sfsRevengeStartHandler.AddListener (handleBattleStartMessage);
            SmartFoxConnection.getIns ().sfsRevengeExitHandler.AddListener (handleBattleExitMessage);
            SmartFoxConnection.getIns ().sfsRevengeRetreatHandler.AddListener (handleBattleRetreatMessage);
            SmartFoxConnection.getIns ().sfsRevengeEndHandler.AddListener (handleBattleEndMessage);
        }
        /// <summary>
        /// On success, the stored action runs once and is cleared. NOT_ENOUGH_RESOURCE shows
        /// nothing, and OPPONENT_IS_ONLINE shows its notice. Every error path ends with the start
        /// button enabled again and the stored action discarded without running.
        /// </summary>
        private void handleBattleStartMessage (RevengeMessage.Start.OutputMessage outputMessage) {
            if (outputMessage.errorCode == RevengeMessage.Start.OutputMessage.ErrorCode.NO_ERROR) {
                if (this.startBattleAction != null) {
                    this.startBattleAction.doAction ();
                }
                this.startBattleAction = null;
            } else {
                if (outputMessage.errorCode == RevengeMessage.Start.OutputMessage.ErrorCode.NOT_ENOUGH_RESOURCE) {
                } else if (outputMessage.errorCode == RevengeMessage.Start.OutputMessage.ErrorCode.OPPONENT_IS_ONLINE) {
                    new EnemyIsOnlineNotifycationAdapter ().show ();
                    PreStartBattleHandler.getIns ().interactableButtonStart (true);
                }

                PreStartBattleHandler.getIns ().interactableButtonStart (true);
                this.startBattleAction = null;
            }
        }
        /// <summary>
        /// The replies to exit, retreat and end are subscribed but do nothing.
        /// </summary>
        private void handleBattleExitMessage (RevengeMessage.Exit.OutputMessage outputMessage) {

        }
        private void handleBattleRetreatMessage (RevengeMessage.Retreat.OutputMessage outputMessage) {

        }
        private void handleBattleEndMessage (RevengeMessage.End.OutputMessage outputMessage) {

        }
        private void removeHandlers () {
            SmartFoxConnection.getIns ().sfsRevengeStartHandler.RemoveListener (handleBattleStartMessage);
            SmartFoxConnection.getIns ().sfsRevengeExitHandler.RemoveListener (handleBattleExitMessage);
            SmartFoxConnection.getIns ().sfsRevengeRetreatHandler.RemoveListener (handleBattleRetreatMessage);
            SmartFoxConnection.getIns ().sfsRevengeEndHandler.RemoveListener (handleBattleEndMessage);
        }
    }
}

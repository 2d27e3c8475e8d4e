/*
 * Connects the battle data from a scout message to server messages over the shared SmartFox
 * connection. The constructor builds the base adapter from outputMessage.battleData and registers
 * four listeners. checkSendStartBattle gates the start on the player's resources and the
 * opponent-online state. sendStartBattle keeps the action and sends "battleStart", and the action
 * runs only when the reply has error code 0. Back, retreat and end each send their message and
 * then remove the listeners, while saveReplay posts a rebuilt BattleData for one battle type.
 */
using System;
using System.Collections.Generic;
using BattleMessage.Scout;
using Sfs2X.Entities.Data;
using UnityEngine;

namespace TorlaLia
{
    public class ServerBattleDataAdapter : ServerBaseBattleDataAdapter
    {

        /// <summary>
        /// The full scout message. Only its battleData goes to the base constructor.
        /// </summary>
        private OutputMessage scoutMessage;

        /// <summary>
        /// Listeners are added here, so each adapter needs to reach back, retreat or end, which
        /// remove them, or they stay attached to the shared connection.
        /// </summary>
        public ServerBattleDataAdapter(OutputMessage outputMessage)
            : base(outputMessage.battleData)
        {
            this.scoutMessage = outputMessage;
            registHandlers();
        }

        /// <summary>
        /// Reads how much of battleCostType the user holds, from the connection's user variables.
        /// </summary>
        public override int getPlayerBattleCost()
        {
			return SmartFoxConnection.getIns().userVariableController.getUserCost (battleCostType);
        }

        /// <summary>
        /// Returns true only when the user can pay and the opponent is not marked online. If the
        /// cost is 50 and the user holds 30, a spend-diamond dialog opens for the missing 20 food
        /// or ticket. Any other cost type returns false with no dialog.
        /// </summary>
        public override bool checkSendStartBattle()
        {
            int playerCost = getPlayerBattleCost();
            
            if (battleCostValue > playerCost)
            {
                if (ResourceType.food.ToString().Equals(battleCostType))
                {
                    var adapter = new StartBattleSpendDiamondDialogAdapter(battleCostValue - playerCost, ResourceType.food);
                    SpendDiamondDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
                    return false;
                }
                else if (ResourceType.ticket.ToString().Equals(battleCostType))
                {
                    var adapter = new StartBattleSpendDiamondDialogAdapter(battleCostValue - playerCost, ResourceType.ticket);
                    SpendDiamondDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
                    return false;
                }
                return false;
            }

            // A failed battleStart reply sets canStartBattle to oponent_online. From then on,
            // every attempt stops here with the notice and a re-enabled start button.
            if (canStartBattle == eCanStartBattle.oponent_online)
            {
                new EnemyIsOnlineNotifycationAdapter().show();
                PreStartBattleHandler.getIns().interactableButtonStart(true);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The action is kept rather than run, and handleBattleStartMessage runs it only on a
        /// successful reply. The start therefore waits for the server.
        /// </summary>
        public override void sendStartBattle(StartBattleAction startBattleAction)
        {
            this.startBattleAction = startBattleAction;
            sendStartMessage();
        }

        /// <summary>
        /// Base handling runs first, then the exit message is sent, then the listeners are dropped.
        /// Retreat follows the same order.
        /// </summary>
        public override void onPlayerBack()
        {
            base.onPlayerBack();
            sendExitMessage();
            removeHandlers();
        }

        public override void onPlayerRetreat()
        {
            base.onPlayerRetreat();
            sendRetreatMessage();
            removeHandlers();
        }

        /// <summary>
        /// Win is judged against this adapter's playerSide. Only that flag is placed in the end
        /// message.
        /// </summary>
        public override void sendEndBattle(List<UnitV2> leftUnit, List<UnitV2> rightUnit, UnitSide winSide)
        {
            sendEndMessage(leftUnit, rightUnit, winSide, (winSide == this.playerSide));
            removeHandlers();
        }

        protected void sendStartMessage()
        {
            var inputMessage = BattleMessage.Start.InputMessage.builder()
                .build();
            SmartFoxConnection.getIns().sendRealMessage("battleStart", inputMessage, false);
        }

        protected void sendExitMessage()
        {
            var inputMessage = BattleMessage.Exit.InputMessage.builder()
                .build();
            SmartFoxConnection.getIns().sendRealMessage("exitBattle", inputMessage, false);
        }

        protected void sendRetreatMessage()
        {
            var inputMessage = BattleMessage.Retreat.InputMessage.builder()
                .build();
            SmartFoxConnection.getIns().sendRealMessage("retreat", inputMessage, false);
        }
			
		protected void sendEndMessage(List<UnitV2> leftUnit, List<UnitV2> rightUnit, UnitSide winSide, bool isWin)
        {
            var inputMessage = BattleMessage.End.InputMessage.builder()
                .withIsWin(isWin)
                .build();
            SmartFoxConnection.getIns().sendRealMessage("battleEnd", inputMessage, false);
        }

        /// <summary>
        /// Every handler is a method of this instance, so removeHandlers can detach exactly the
        /// same ones.
        /// </summary>
        protected void registHandlers()
        {
            SmartFoxConnection.getIns().sfsBattleStartHandler.AddListener(handleBattleStartMessage);
            SmartFoxConnection.getIns().sfsBattleExitHandler.AddListener(handleBattleExitMessage);
            SmartFoxConnection.getIns().sfsBattleRetreatHandler.AddListener(handleBattleRetreatMessage);
            SmartFoxConnection.getIns().sfsBattleEndHandler.AddListener(handleBattleEndMessage);
        }

        /// <summary>
        /// Error code 0 runs the pending action and clears it. Any other code shows the
        /// opponent-online notice, re-enables the start button and sets canStartBattle, so later
        /// checks reject the start. The action is cleared in both branches, so a repeated reply
        /// cannot run it twice.
        /// </summary>
        private void handleBattleStartMessage(BattleMessage.Start.OutputMessage outputMessage)
        {
            if ((int)outputMessage.errorCode == 0)
            {
                if (startBattleAction != null)
                {
                    startBattleAction.doAction();
                }
                startBattleAction = null;
            }
            else
            {
                new EnemyIsOnlineNotifycationAdapter().show();
                PreStartBattleHandler.getIns().interactableButtonStart(true);
                canStartBattle = eCanStartBattle.oponent_online;
                startBattleAction = null;
            }
        }

        private void handleBattleExitMessage(BattleMessage.Exit.OutputMessage outputMessage)
        {
            
        }

        private void handleBattleRetreatMessage(BattleMessage.Retreat.OutputMessage outputMessage)
        {
            
        }

        private void handleBattleEndMessage(BattleMessage.End.OutputMessage outputMessage)
        {
            
        }

        protected void removeHandlers()
        {
            SmartFoxConnection.getIns().sfsBattleStartHandler.RemoveListener(handleBattleStartMessage);
            SmartFoxConnection.getIns().sfsBattleExitHandler.RemoveListener(handleBattleExitMessage);
            SmartFoxConnection.getIns().sfsBattleRetreatHandler.RemoveListener(handleBattleRetreatMessage);
            SmartFoxConnection.getIns().sfsBattleEndHandler.RemoveListener(handleBattleEndMessage);
        }

        /// <summary>
        /// Saves only battles of type 2 whose opponent tag starts with '#', using an ordinal
        /// compare. The original battle fields are copied, the left units and heroes come from
        /// playerUnitInBattle and playerHeroInBattle, and the random state and user actions are
        /// added.
        /// </summary>
        public override void saveReplay(ISFSObject casualty, UnitSide winSide)
        {
            if (battleDataWrapper.battleType != 2)
            {
                return;   
            }
            
            // A null opponentTag throws here, because StartsWith is called on it.
            if(battleDataWrapper.opponentTag.StartsWith("#", StringComparison.Ordinal))
            {
                BattleData.Builder battleDataBuilder = new BattleData.Builder();
                
                // randomAdapter has to be a NormalRandomAdapter and userActions a
                // BattleUserAction, or the casts throw InvalidCastException. A null battleCostType
                // drops both cost keys, and null groups are left out by the builder's null checks.
                battleDataBuilder.withLandId(battleDataWrapper.landId)
                    .withBattleType(battleDataWrapper.battleType)
                    .withBackToScene(battleDataWrapper.backToScene)
                    .withAttackerTag(battleDataWrapper.attackerTag)
                    .withAttackerName(battleDataWrapper.attackerName)
                    .withAttackerLevel(battleDataWrapper.attackerLevel)
                    .withOpponentPlayerTag(battleDataWrapper.opponentTag)
                    .withOpponentName(battleDataWrapper.opponentName)
                    .withOpponentLevel(battleDataWrapper.opponentLevel)
                    .withBattleCost(battleDataWrapper.battleCost, battleDataWrapper.battleCostType)
                    .withRewards(battleDataWrapper.reward)
                    .withPlayerInfantry(battleDataWrapper.playerInfantry)
                    .withPlayerSupporter(battleDataWrapper.playerSupporter)
                    .withPlayerSkirmisher(battleDataWrapper.playerSkirmisher)
                    .withPlayerCavalry(battleDataWrapper.playerCavalry)
                    .withPlayerHeroInfantry(battleDataWrapper.playerHeroInfantry)
                    .withPlayerHeroSupporter(battleDataWrapper.playerHeroSupporter)
                    .withPlayerHeroSkirmisher(battleDataWrapper.playerHeroSkirmisher)
                    .withPlayerHeroCavalry(battleDataWrapper.playerHeroCavalry)
                    .withLeftUnits(this.playerUnitInBattle)
                    .withLeftHeroes(this.playerHeroInBattle)
                    .withLeftRunes(battleDataWrapper.leftRunes)
                    .withLeftSpells(battleDataWrapper.spell)
                    .withRightUnits(battleDataWrapper.rightUnits)
                    .withRightHeroes(battleDataWrapper.rightHeroes)
                    .withRightRunes(battleDataWrapper.rightRunes)
                    .witRightBuildings(battleDataWrapper.rightBuildings)
                    .withRandomSFSObject(((NormalRandomAdapter)this.randomAdapter).toSFSObject())
                    .withUserActions(((BattleUserAction)this.userActions).toSFSArray())
					.withPlayerSide(true)
					.withResult(playerSide == winSide);

				// Sent under the opponent's tag and carries the builder's raw object, the casualty
				// data and BattleVersion.BATTLE_VERSION.
				BattleHistoryMessage.Save.InputMessage inputMessage = BattleHistoryMessage.Save.InputMessage.builder ()
					.withAllowLog (true)
					.withFunction (0)
					.withPlayerTag (battleDataWrapper.opponentTag)
					.withBattleData (battleDataBuilder.battleData)
					.withBattleVersion (BattleVersion.BATTLE_VERSION)
					.withCasualty (casualty)
					.build ();
				SmartFoxConnection.getIns().sendRealMessage("save_replay", inputMessage, false);
            }
        }
    }

}

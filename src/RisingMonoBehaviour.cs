/*
 * Base MonoBehaviour that routes SmartFox server events to overridable hooks. A subclass opts in
 * by calling the add...Handler methods, which register this instance's handler on the connection
 * supplied by SmartFoxConnection; OnDestroy removes all seven registrations whether or not they
 * were added. User-variable updates are split per changed key and forwarded, with the value read
 * fresh through UserController, to one typed hook per key, and several keys reach their hook only
 * for the local user. Every extension response reaches handleExtensionResponse first, then "error"
 * and "anotify" get an extra dedicated hook. Only the error hook has a default body.
 */
using UnityEngine;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Util;
using Sfs2X.Entities.Data;
using System;
using System.Collections.Generic;
public class RisingMonoBehaviour : MonoBehaviour {
	/// <summary>
	/// Each access asks SmartFoxConnection again, so nothing is cached on this object.
	/// </summary>
	public SmartFox sfs{
		get{ return SmartFoxConnection.getConnection();}
	}
	public bool isConnected{
		get{return SmartFoxConnection.isConnected;}
	}

	/// <summary>
	/// The add methods dereference sfs directly, so they must run after a connection exists; a
	/// subclass that calls none of them never has its hooks invoked by the server.
	/// </summary>
	public void addPublicMessageHandler(){
		sfs.AddEventListener (SFSEvent.PUBLIC_MESSAGE, handleMessage);
	}

	public void addUserVariablesUpdateHandler(){
		sfs.AddEventListener (SFSEvent.USER_VARIABLES_UPDATE, handleUserVariablesUpdate);
	}

	public void addExtensionResponseHandler() {
		sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
	}

	public void addRoomJoinHandler(){
		sfs.AddEventListener (SFSEvent.ROOM_JOIN, handleRoomJoin);
	}

	public void addRoomRemoveHandler(){
		sfs.AddEventListener (SFSEvent.ROOM_REMOVE, handleRoomRemove);
	}

	public void addRoomExit(){
		sfs.AddEventListener (SFSEvent.USER_EXIT_ROOM, handleRoomExit);
	}

	public void addRoomVariableUpdate(){
		sfs.AddEventListener (SFSEvent.ROOM_VARIABLES_UPDATE, handleRoomVariablesUpdate);
	}

	/// <summary>
	/// All listeners are removed unconditionally, so subclasses need not track which ones they
	/// added; an override must call base.OnDestroy or the listeners stay registered on the
	/// connection after this object is gone.
	/// </summary>
	protected virtual void OnDestroy() {
		if(sfs != null){
			sfs.RemoveEventListener (SFSEvent.USER_VARIABLES_UPDATE, handleUserVariablesUpdate);
			sfs.RemoveEventListener (SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
			sfs.RemoveEventListener (SFSEvent.ROOM_JOIN, handleRoomJoin);
			sfs.RemoveEventListener (SFSEvent.ROOM_REMOVE, handleRoomRemove);
			sfs.RemoveEventListener (SFSEvent.PUBLIC_MESSAGE, handleMessage);
			sfs.RemoveEventListener (SFSEvent.USER_EXIT_ROOM, handleRoomExit);
			sfs.RemoveEventListener (SFSEvent.ROOM_VARIABLES_UPDATE, handleRoomVariablesUpdate);
		}
	}

	/// <summary>
	/// Uses the same getter that feeds handleMemberTurnChanged, applied to the user returned by
	/// SmartFoxConnection.getMe.
	/// </summary>
	public int myCampaignAttackAvailable{
		get{ return UserController.getUserMemberTurn (SmartFoxConnection.getMe ());}
	}

	protected virtual void handleRoomExit(BaseEvent e){

	}

	protected virtual void handleRoomVariablesUpdate(BaseEvent e){

	}

	protected virtual void handleRoomJoin(BaseEvent e){

	}

	protected virtual void handleRoomRemove(BaseEvent e){

	}

	protected virtual void handleMessage(BaseEvent e){

	}
	/// <summary>
	/// These are the variable names compared against the changedVars list; a changed name not
	/// listed here is ignored by handleUserVariablesUpdate.
	/// </summary>
	const string clan_tag = "ts";
	const string name = "n";
	const string member_turn = "mturn";
	const string gold = "g";
	const string food = "f";
	const string gq = "gq";
	const string fq = "fq";
	const string diamond = "d";
	const string gems = "gems";
	const string materials = "materials";
	const string building_anchor="banchor";
	const string power_stone = "ps";
	const string power_stone_quota = "psq";
	const string xp = "xp";
	const string ticket = "t";
	const string transportation_anchor = "tanchor";
	const string raided = "has_fire";
	const string campaign_reward = "have_campaign_reward";
	const string clan_war_reward_key = "war_reward";
	const string auto_reinforce_key = "reinforcement";
	const string shield_key = "shield";
	const string boost_key = "boost";
	const string building = "builder";
	const string vp = "vp";
	// Triggered when user variables are changed
	protected virtual void handleUserVariablesUpdate(BaseEvent e){
		// Both values come from the event parameters, and the loop dereferences changedVars, so
		// the event must carry a list.
		User user = e.Params["user"] as User;
		List<string> changedVars = e.Params ["changedVars"] as List<string>;
		string key = null;
		// The else-if chain fires at most one hook per key, in list order; for changedVars ["g",
		// "f"] handleGoldChanged runs, then handleFoodChanged. The value handed on is read from
		// the user, not taken from the event.
		for (int i = 0; i < changedVars.Count; i++) {
			key = changedVars [i].ToString ();
			if (key.Equals (clan_tag)) {
				handleClanTagChanged (user, UserController.getUserClanTag (user));
			} else if (key.Equals (member_turn)) {
				handleMemberTurnChanged (user, UserController.getUserMemberTurn (user));
			} else if (key.Equals (name)) {
				handleNickNameChanged (user, UserController.getUserNickname (user));
			} else if (key.Equals (gold)) {
				handleGoldChanged (user, UserController.getUserGold (user));
			} else if (key.Equals (gq)) {
				handleGoldQuotaChanged (user, UserController.getUserGoldQuota (user));
			} else if (key.Equals (food)) {
				handleFoodChanged (user, UserController.getUserFood (user));
			} else if (key.Equals (fq)) {
				handleFoodQuotaChanged (user, UserController.getUserFoodQuota (user));
			} else if (key.Equals (materials)) {
				handleMaterialsChanged (user, UserController.getUserMaterials (user));
			} else if (key.Equals (power_stone)) {
				handlePowerStoneChanged (user, UserController.getUserPowerStone (user));
			} else if (key.Equals (ticket)) {
				handleTicketChanged (user, UserController.getUserTicket (user));
			} else if (key.Equals (vp)) {
				handleVpChanged (user, UserController.getUserVP (user));
			} else if (key.Equals (xp)) {
				handleXpChanged (user, UserController.getUserXP (user));
			} else if (key.Equals (diamond)) {
				handleDiamondChanged (user, UserController.getUserDiamond (user));
			} else if (key.Equals (gems)) {
				handleGemsChanged (user, UserController.getUserGems (user));
			} else if (key.Equals (building_anchor)) {
				handleBuildingAnchorChanged (user, UserController.getUserBuildingAnchor (user));
			} else if(key.Equals(power_stone_quota)){
				handlePowerStoneQuotaChanged(user, UserController.getUserPowerStoneQuota(user));
			} else if (key.Equals (transportation_anchor)) {
				handleTransportationAnchorChanged (user, UserController.getUserTransportation (user));
			} else if (key.Equals (raided)) {
				if (user.IsItMe) {
						handleUserRaided (UserController.getUserHasFire (user));
				}
			}
			else if (key.Equals (campaign_reward)) {
				if (user.IsItMe) {
					handleUserHaveCampaignReward (UserController.getUserHaveCampaignReward (user));
				}
			}else if (key.Equals (clan_war_reward_key)) {
				if (user.IsItMe) {
					handleUserHaveClanWarReward (UserController.getUserHaveClanWarReward (user));
				}
			} else if (key.Equals (auto_reinforce_key)) {
				if (user.IsItMe) {
					handleUserTimeAutoReinforce (UserController.getTimeAtutoReinforce (user));
				}
			}else if (key.Equals (shield_key)) {
				if (user.IsItMe) {
					handleUserTimeShieldEnd (UserController.getTimeShield (user));
				}
			}
			else if (key.Equals (boost_key)) {
				if (user.IsItMe) {
					handleUserTimeBoostBonusReward (UserController.getTimeBoostBonusReward (user));
				}
			}else if(key.Equals(building)){
					if (user.IsItMe) {
						handleUserBuiderTimer (UserController.getUserBuilderTimer (user));
					}
				}
		}
	}

	/// <summary>
	/// Timer hooks receive the long returned by UserController for the local user; the base
	/// versions do nothing.
	/// </summary>
	protected virtual void handleUserBuiderTimer (long time)
	{
		
	}
	protected virtual void handleUserTimeBoostBonusReward (long time){
		
	}

	protected virtual void handleUserTimeAutoReinforce(long time){

	}

	protected virtual void handleUserTimeShieldEnd(long time){

	}

	/// <summary>
	/// Reward hooks receive the ISFSObject read from the local user's variables.
	/// </summary>
	protected virtual void handleUserHaveCampaignReward(ISFSObject campaignHaveReward){

	}

	protected virtual void handleUserHaveClanWarReward(ISFSObject clanWarHaveReward){

	}

	protected virtual void handleUserRaided(bool value){

	}

	/// <summary>
	/// Per-user hooks get the User whose variables changed, which may be any user the server
	/// reports, not just the local one.
	/// </summary>
	protected virtual void handleClanTagChanged(User user, string value){

	}

	protected virtual void handleMemberTurnChanged(User user, int value){

	}

	protected virtual void handleNickNameChanged(User user, string str){

	}

	protected virtual void handleGoldChanged(User user, int value){

	}

	protected virtual void handleGoldQuotaChanged(User user, int value){

	}

	protected virtual void handleFoodChanged(User user, int value){

	}

	protected virtual void handleFoodQuotaChanged(User user, int value){

	}

	protected virtual void handleDiamondChanged(User user, int value){

	}

	protected virtual void handlePowerStoneChanged(User user, int value){

	}

	protected virtual void handlePowerStoneQuotaChanged(User user, int value){

	}

	protected virtual void handleTicketChanged(User user, int value){

	}

	protected virtual void handleVpChanged(User user, int value){

	}

	protected virtual void handleXpChanged(User user, int value){

	}

	protected virtual void handleBuildingAnchorChanged(User user, ISFSObject o){

	}

	protected virtual void handleTransportationAnchorChanged(User user, ISFSObject o){

	}

	protected virtual void handleMaterialsChanged(User user, ISFSObject materials){

	}

	protected virtual void handleGemsChanged(User user, ISFSObject gems){

	}


	/// <summary>
	/// Not virtual, so subclasses customise behaviour only through the three hooks it calls.
	/// </summary>
	protected void onExtensionResponse(BaseEvent e) 
	{
		string cmd = (string) e.Params ["cmd"];
		ISFSObject data = (ISFSObject)e.Params["params"];
		// Missing params are replaced by an empty object, so no hook receives null data.
		if (data == null) {
			data = SFSObject.NewInstance ();
		}
		// The generic hook runs for every command, including "error" and "anotify", so an override
		// of it sees those responses before their dedicated hook does.
		handleExtensionResponse (cmd, data);
		if (cmd.Equals ("error")) {
			handleExtensionResponseError (cmd, data);
		}else if(cmd.Equals("anotify")){
			handleAchievementNotify (cmd, data);
		}
	}

	protected virtual void handleExtensionResponse (string cmd, ISFSObject data){

	}

	/// <summary>
	/// Overriding without calling base drops this log line.
	/// </summary>
	protected virtual void handleExtensionResponseError (string cmd, ISFSObject data){
		string errorMessage = data.GetUtfString ("errorMessage");
		string commandName = data.GetUtfString ("command");
		Debug.LogErrorFormat ("Error message: {0} at the command: {1}", errorMessage, commandName);
	}

	protected virtual void handleAchievementNotify(string cmd, ISFSObject data){

	}
}

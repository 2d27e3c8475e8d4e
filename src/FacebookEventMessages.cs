/*
 * Defines the network messages for the Facebook event, each a BaseMessageObject naming its server
 * command. Fetching the event state, ignoring the event, checking accepted player tags and
 * receiving the reward each have their own class. Where a reply matters, the override reads it
 * before passing on to the base handler.
 */
using UnityEngine;
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class FacebookEventMessages {
	public class FacebookGetEventMessage : BaseMessageObject {
		public int state { get; private set; }

		public FacebookGetEventMessage() : base() {
			// A state of -1 marks that no server reply has arrived yet, because any reply
			// overwrites it with the "state" value.
			this.state = -1;
		}

		protected override string command {
			get {
				return "get_facebook_event";
			}
		}

		protected override bool onExtensionResponse(string cmd, ISFSObject o) {
			this.state = o.GetInt("state");
			return base.onExtensionResponse(cmd, o);
		}
	}

	public class IgnoreFacebookEventMessage : BaseMessageObject {
		protected override string command {
			get {
				return "ignore_facebook_event";
			}
		}
	}

	public class AcceptFacebookEventMessage : BaseMessageObject {
		public Sfs2X.Entities.Data.ISFSArray playerList { get; private set; }
		public Sfs2X.Entities.Data.ISFSArray playerSuccessList { get; private set; }

		/// <summary>
		/// Takes an array that is already built, such as the one the admin dialog makes from typed
		/// tags.
		/// </summary>
		public AcceptFacebookEventMessage(ISFSArray playerList) : base() {
			this.playerList = playerList;
		}

		public AcceptFacebookEventMessage(List<string> playerTagList) {
			Sfs2X.Entities.Data.ISFSArray arr = Sfs2X.Entities.Data.SFSArray.NewInstance();
			// Copies the tags into a new SFS array, keeping their order, so both constructors
			// leave playerList in the same form.
			for(int i = 0; i < playerTagList.Count; i++) {
				arr.AddUtfString(playerTagList[i]);
			}
			this.playerList = arr;
		}

		protected override string command {
			get {
				return "check_accept_fb_event";
			}
		}

		protected override ISFSObject createMessage() {
			Sfs2X.Entities.Data.ISFSObject toServer = Sfs2X.Entities.Data.SFSObject.NewInstance();
			// The tags go to the server under the "player_list" key.
			toServer.PutSFSArray("player_list", this.playerList);
			return toServer;
		}

		protected override bool onExtensionResponse(string cmd, Sfs2X.Entities.Data.ISFSObject o) {
			return base.onExtensionResponse(cmd, o);
		}
	}

	public class ReceiveFacebookEventRewardMessage : BaseMessageObject {
		public int receivedDiamond { get; private set; }

		protected override string command {
			get {
				return "receive_fb_event_reward";
			}
		}

		protected override bool onExtensionResponse(string cmd, ISFSObject o) {
			// The number of diamonds granted is read from the "d" key of the reply.
			this.receivedDiamond = o.GetInt("d");
			return base.onExtensionResponse(cmd, o);
		}
	}
}

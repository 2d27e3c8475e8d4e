/// <summary>
/// The Facebook event: players above the required level send their tag to the page admin, and once
/// the admin accepts it they claim a diamond reward. The event state comes from "get_facebook_event".
/// </summary>
public class FacebookEventController : ICallbackPerform {
	public static readonly FacebookEventController instance = new FacebookEventController();

	// Event states: not asked yet, open (tag not accepted), accepted (reward waiting), closed.
	const int STATE_UNKNOWN = -1;
	const int STATE_OPEN = 0;
	const int STATE_ACCEPTED = 1;
	const int STATE_CLOSED = 2;

	int state = STATE_UNKNOWN;
	bool isEventDialogShown;

	public int diamondReward { get { return BattleConstant.getInt(BattleConstant.FACEBOOK_EVENT_REWARD); } }

	public void onEnterHomeScene() {
		int levelRequire = BattleConstant.getInt(BattleConstant.FACEBOOK_EVENT_LEVEL_REQUIRE);
		if (levelRequire > 0 && SmartFoxConnection.playerLevel < levelRequire) return;
		new FacebookEventMessages.FacebookGetEventMessage().addCallback(this).exe();
	}

	public void perform(object o) {
		FacebookEventMessages.FacebookGetEventMessage message = o as FacebookEventMessages.FacebookGetEventMessage;
		if (message != null) {
			state = message.state;
			if (state == STATE_ACCEPTED) {
				ClaimFbEventDialog.show(OverlayCanvasController.getIns().transform);
				state = STATE_CLOSED;
			}
		}
	}

	/// <summary>
	/// Invites the player once per session while the event is open for them.
	/// </summary>
	public void showFacebookEventDialog() {
		if (state == STATE_OPEN && !isEventDialogShown) {
			isEventDialogShown = true;
			FbEventDialog.show(OverlayCanvasController.getIns().transform);
		}
	}

	public void ignoreFbEvent() {
		state = STATE_CLOSED;
		new FacebookEventMessages.IgnoreFacebookEventMessage().exe();
	}

	public void showAdminDialog() {
		AdminSendUserTagDialog.show(OverlayCanvasController.getIns().transform);
	}
}

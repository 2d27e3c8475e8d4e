/*
 * Shows a warning notification when the player cannot join a clan. The two requirements are
 * inserted into the English message; for example, 10 and 500 give "Require Level is 10 and VP is
 * 500."
 */
using UnityEngine;

public class NotEnoughLvOrVPJoinClanNotificationAdapter : BaseNotificationAdapter {
  int requireLevel;
  int requireVp;

  public NotEnoughLvOrVPJoinClanNotificationAdapter(int requireLv, int requireVP) {
    requireLevel = requireLv;
    requireVp = requireVP;
  }

  override
  protected string getEnglishText() {
    return string.Format("You are not eligible to join clan. Require Level is {0} and VP is {1}.", requireLevel, requireVp);
  }

  public override NotifyController.NotifyType getNotificationType() {
    return NotifyController.NotifyType.warning;
  }
}

/*
 * Sends a New_User event with no parameters, through the base name-only constructor.
 */
using Sfs2X.Entities.Data;
using UnityEngine.Analytics;

public class UANewUserTracking : UABaseCustomTracking{
	public UANewUserTracking() : base("New_User"){}
}

/*
 * Sends a parameterless custom event named by the constructor argument. The class also exposes
 * five string constants holding step names.
 */
using Sfs2X.Entities.Data;
using UnityEngine.Analytics;

public class UATutorialTracking : UABaseCustomTracking{
	public const string Introduce = "Introduce";
	public const string BuildWarship601 = "BuildWarship601";
	public const string BlackFortress110 = "BlackFortress110";
	public const string BlackFortress120 = "BlackFortress120";
	public const string ChangeName = "ChangeName";

	public UATutorialTracking(string customEventName) : base(customEventName){
		
	}
}

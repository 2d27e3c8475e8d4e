/*
 * Logs a "battle_constant_error" custom event whose one attribute, "missing_key", carries the
 * string given to the constructor; callers send it through the base tracking().
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleContstantErrorTracking : BaseTrackingAdapter
{
	private string missing_key;

	public BattleContstantErrorTracking(string missing_key)
	{
		this.missing_key = missing_key;
	}

    public override string key
    {
        get
        {
			return "battle_constant_error";
        }
    }

	public override Dictionary<string, object> dic {
		get {
			// A new dictionary is built on every read, so each tracking() call gets its own copy
			// holding the current missing_key value.
			return new Dictionary<string, object>{
				{"missing_key", missing_key}
			};
		}
	}
}

/*
 * A RisingTimer with an empty finish step; it only counts down and reports progress.
 */
using UnityEngine;

public class BuilderTimer : RisingTimer {

	public BuilderTimer (long start, long end) : base (start, end) {
	}

	protected override void finished () {
    }
}

/*
 * Holds two ids, a win rate and a last update time, all private.
 */
using UnityEngine;

public class ParternTable{
	private long playerParternId;
	private long oponentParternId;
	private int winRate;
	private long lastUpdateTime;
	public ParternTable(){
	}
}

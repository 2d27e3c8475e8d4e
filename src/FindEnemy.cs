/*
 * Holds one id; its private find only builds query text and returns.
 */
using UnityEngine;

public class FindEnemy{
	private long playerParternId;
	public FindEnemy(){
	}
	private void find(){
		string st = "Select * from ParternTable where playerParternId = playerParternId AND winRate = 3 LIMIT 10";
		return;
	}
}

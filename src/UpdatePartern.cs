/*
 * Its private update only builds update text for ParternTable and returns.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdatePartern{
	public UpdatePartern(){
	}
	private void update(){
		string st = "Update ParternTable with playerParternId, oponentParternId, winCount, loseCount";
		return;
	}
}

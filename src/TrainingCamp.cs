/*
 * Training camp land that shows a challenge count as digit sprites, worked out from the stageo
 * object in its land data. The count is recomputed in setSFSOject and, once data exists, on every
 * re-enable using RuntimeCenterData.lands.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class TrainingCamp : Land {

	public SpriteRenderer challenge0;
	public SpriteRenderer challenge1;
	public SpriteRenderer challenge2;
	public SpriteRenderer challenge3;
	public SpriteRenderer challenge4;
	public SpriteRenderer challenge5;


	private void OnEnable()
	{
		if (id > 0 && data != null) {
			data = RuntimeCenterData.lands.GetSFSObject (id.ToString ());
			showChallenge ();
		}
	}

	public override void setSFSOject (ISFSObject o)
	{
		base.setSFSOject (o);
		name = LandManager.getLandName (type);
		showName ();

		showChallenge ();
	}


	/// <summary>
	/// Needs data to be set, so it runs only after base.setSFSOject or when OnEnable finds data.
	/// </summary>
	void showChallenge(){
		int i_alreadyChallenge = 0;
		// 009870  第1個數字9表示100計數  第2個數字8表示10計數  第3個數字7表示1計數   809870=閱讀數+等待數
		// 403830  第1: 簡單 第2: 普通 第3: 困難
		ISFSObject stageo = data.GetSFSObject ("stageo");

		int totalvoyageNum = 0;
		int currentStageNum = 0;
		int currentStage = 0;
		// Each key must parse as an integer, since int.Parse throws otherwise, and keys below 1000
		// are skipped.
		string[] stageoKeys = stageo.GetKeys ();
		//例外Key 102(簡單)   202(普通)   302(困難)
		foreach (string item in stageoKeys) {
			
			currentStage = int.Parse (item);
			if (currentStage < 1000) {
				continue;
			}
			currentStageNum = stageo.GetInt (item);
			// Only the last digit of each value counts, so values 23 and 15 under keys 1001 and
			// 1002 add 3 and 5, giving 8.
			totalvoyageNum = currentStageNum % 10;
			i_alreadyChallenge += totalvoyageNum;
		}

		// Three digits go on challenge3 to challenge5, so 125 shows as 1, 2, 5; two digits go on
		// challenge0 and challenge1; one digit goes on challenge2 alone.
		if (i_alreadyChallenge > 99) {
			challenge0.gameObject.SetActive (false);
			challenge1.gameObject.SetActive (false);
			challenge2.gameObject.SetActive (false);
			challenge3.gameObject.SetActive (true);
			challenge4.gameObject.SetActive (true);
			challenge5.gameObject.SetActive (true);
			challenge3.sprite = AtlasController.instance.numAtlasWorldMap.getSpriteByIndex(i_alreadyChallenge / 100);
			challenge4.sprite = AtlasController.instance.numAtlasWorldMap.getSpriteByIndex((i_alreadyChallenge / 10) % 10);
			challenge5.sprite = AtlasController.instance.numAtlasWorldMap.getSpriteByIndex(i_alreadyChallenge % 10);
		}
		else if (i_alreadyChallenge > 9) {
			challenge0.gameObject.SetActive (true);
			challenge1.gameObject.SetActive (true);
			challenge2.gameObject.SetActive (false);
			challenge3.gameObject.SetActive (false);
			challenge4.gameObject.SetActive (false);
			challenge5.gameObject.SetActive (false);
			challenge0.sprite = AtlasController.instance.numAtlasWorldMap.getSpriteByIndex(i_alreadyChallenge / 10);
			challenge1.sprite = AtlasController.instance.numAtlasWorldMap.getSpriteByIndex(i_alreadyChallenge % 10);
		} else {
			challenge3.gameObject.SetActive (false);
			challenge4.gameObject.SetActive (false);
			challenge5.gameObject.SetActive (false);
			challenge0.gameObject.SetActive (false);
			challenge1.gameObject.SetActive (false);
			challenge2.gameObject.SetActive (true);
			challenge2.sprite = AtlasController.instance.numAtlasWorldMap.getSpriteByIndex(i_alreadyChallenge);
		}
	}
}

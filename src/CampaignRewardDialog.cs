/*
 * Lets the player pick campaign rewards. Reward data holds a point value, per-item amounts, an
 * optional gem entry and an option count. An item is shown only if it has a positive amount or
 * matches the gem. The player clicks chests until the number picked equals option. Then fly-in
 * effects play, the picks go to GlobalService.campaignReceiveReward, the ship's moveEnd is called
 * and the dialog is destroyed. Data that arrives later through the user variables update handler
 * replaces the stored data and redraws the items.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class CampaignRewardDialog : RisingMonoBehaviour {

    public Text text_title;
    public Text text_Info;
	public Text text_point;
	protected GameObject go_CampaignShip;
	public List<GameObject> go_Item;
	protected ISFSObject data;
	protected int option;
	public List<string> rewardId = new List<string> ();
	public GameObject go_CloseButton;
	public Sprite[] spriteGems;
	string gemName;
	int numGem;

	void Enable() {
		GameUtils.punchScalePopup (gameObject);
	}

	void Start(){
        setLanguage4Dialog();
        if (isConnected)
        {
            addUserVariablesUpdateHandler();
            getDataReward();
            updateUI(data);
        }
	}

    protected virtual void getDataReward()
    {
        data = UserController.getUserHaveCampaignReward(SmartFoxConnection.getMe());
        option = data.GetInt("option");
    }

	public void setShip(GameObject go_CampaignShip){
		this.go_CampaignShip = go_CampaignShip;
	}

    protected override void handleUserHaveCampaignReward(ISFSObject campaignHaveReward)
    {
        data = campaignHaveReward;
        option = data.GetInt("option");
        updateUI(data);
    }

   void updateUI(ISFSObject data) {
        // Empty reward data draws nothing and leaves the items as they are in the scene.
        if (data.GetKeys().Length == 0) {
            return;
        }
		text_point.text = data.GetInt("point").ToString ();
		if (data.ContainsKey ("gems")) {
			ISFSObject gemInfo = data.GetSFSObject ("gems");
			// Only the first gem key is read, and it is parsed as a numeric gem id to get the gem
			// path.
			string gem = gemInfo.GetKeys () [0];
			numGem = gemInfo.GetInt (gem);
			gemName = RuneManager.getGemPath (int.Parse (gem));
		}
		for (int i = 0; i < go_Item.Count; i++) {
			// An item becomes the gem slot when its name is not a data key but appears inside the
			// gem path. For example, a path containing "Square" shows the Square item with numGem.
			if (!data.ContainsKey (go_Item [i].name) && gemName != null && gemName.Contains (go_Item [i].name)) {
				go_Item [i].SetActive (true);
				go_Item [i].transform.Find ("BarReward/Number").GetComponent<Text> ().text = numGem.ToString ();
				// If no sprite name equals the gem path, the first sprite is used.
				Sprite gemSprite = spriteGems [0];
				for (int j = 0; j < spriteGems.Length; j++) {
					if (spriteGems [j].name.Equals (gemName)) {
						gemSprite = spriteGems [j];
						break;
					}
				}
				Transform iconTransform = go_Item [i].transform.Find ("Icon");
				int c = iconTransform.childCount;
				for (int j = 0; j < c; j++) {
					iconTransform.GetChild (j).GetComponent<Image> ().sprite = gemSprite;
				}
			} else if (data.ContainsKey (go_Item [i].name) && data.GetInt (go_Item [i].name)>0) {
				go_Item [i].SetActive (true);
				go_Item [i].transform.Find ("BarReward/Number").GetComponent<Text> ().text = data.GetInt (go_Item [i].name).ToString ();
			} else {
				go_Item [i].SetActive (false);
			}
		}
	}
		
	public void clickOn(GameObject go){
		if (go.name.Equals ("CloseButton")) {
			// Closing without finishing a choice turns the ship's collider back on and sends no
			// reward.
			go_CampaignShip.GetComponent<BoxCollider2D> ().enabled = true;
			Destroy (gameObject);
		} else if (go.name.Equals ("f") || go.name.Equals ("g") || go.name.Equals ("Square")
			|| go.name.Equals ("Triangle") || go.name.Equals ("d") || go.name.Equals ("ps")) {
			go.transform.Find("Chest").GetComponent<Button> ().interactable = false;
			string var = string.Empty;
			// Square and Triangle both map to the single "gems" id; every other chest name is used
			// as its own id.
			if (go.name.Equals ("Square") || go.name.Equals ("Triangle")) {
				var = "gems";
			} else {
				var = go.name;
			}
			handleChooseOption (go, var);
		}
	}

	void handleChooseOption(GameObject go, string var){
		// With option 1, the first pick completes the choice at once.
		if (option == 1) {
			rewardId.Add (var);
			if (rewardId.Count == option) {
				setOutlineOfChest (go, true);
				showEffReceiveData ();
			}
		} else {
			// A new id is added while under the limit. Otherwise the id is removed and its outline
			// cleared; a click past the limit has no entry to remove.
			if (!rewardId.Contains (var) && rewardId.Count < option) {
				rewardId.Add (var);
				setOutlineOfChest (go, true);
			} else {
				rewardId.Remove (var);
				setOutlineOfChest(go, false);
			}
			// With option 2, for example, picking "f" and then "d" brings the count to 2 and the
			// rewards are granted.
			if (rewardId.Count == option) {
				showEffReceiveData ();
			}
		}
	}

	void setOutlineOfChest(GameObject go, bool enable){
		go.transform.Find ("Chest").GetComponent<Outline> ().enabled = enable;
	}

	protected virtual void receiveReward(){
		GlobalService.campaignReceiveReward (rewardId);
	}

	void closeDialog(){
		// The reward ids are sent before the ship moves and the dialog is destroyed.
		receiveReward ();
		moveShipEnd ();
		Destroy (gameObject);
	}

	protected virtual void moveShipEnd(){
		go_CampaignShip.GetComponent<CampaignShip> ().moveEnd ();
	}

	void showEffReceiveData(){
		// The index in each call below assumes the go_Item order 0 diamond, 1 power stone, 2 gold,
		// 3 food.
		if (rewardId.Contains ("g")) {
			HomeSceneController.instance.showFlyableGold (data.GetInt ("g"), getPos(2), go_Item [2].transform, true);
		}
		if (rewardId.Contains ("d")) {
			HomeSceneController.instance.showFlyableDiamond (data.GetInt ("d"), getPos(0), go_Item [0].transform, true);
		}
		if (rewardId.Contains ("f")) {
			HomeSceneController.instance.showFlyableFood (data.GetInt ("f"), getPos(3), go_Item [3].transform, true);
		}
		if (rewardId.Contains ("ps")) {
			HomeSceneController.instance.showFlyablePowerStone (data.GetInt ("ps"), getPos(1), go_Item [1].transform, true);
		}
		if (rewardId.Contains ("gems")) {
			new HaveGotGemNotificationAdapter (gemName, numGem).show ();
		}
        go_CloseButton.SetActive(false);
		closeDialog ();
	}

	Vector3 getPos(int index){
		return go_Item [index].transform.Find ("Icon").position;
	}

    protected virtual void setLanguage4Dialog()
    {
        text_title.text = new TitleCampaignRewardLanguage().getText();
        text_Info.text = new InfoCampaignRewardLanguage().getText();
    }

}

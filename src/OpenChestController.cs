/*
 * Plays back the rewards of an opened chest, one reward at a time, using an animator. showChest
 * picks a chest prefab from the digits in the id, places it under the overlay canvas and fills it.
 * Each reward becomes a child row under contentReward and increments chestTurn. The counter open
 * marks the row currently shown; setAction advances it on each tap, but only while change is true,
 * and change is set by changeActive. After the last reward a "Show" trigger fires, and a later tap
 * made in state OpenChestAnim4 closes the dialog in the way comebackScene selects.
 */
using System;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class OpenChestController : BaseDialog{
	public Animator openChestController;
	public GameObject itemReward;
	public GameObject contentReward;
	public Text countItem;
	public Image iconReward;
	public Text numChest;
	public Transform note;
    [HideInInspector]
    public int comebackScene;

    [Header("Spite Reward")]
	public Sprite coinSpr;
	public Sprite breadSpr;
	public Sprite powerStoneSpr;
	public Sprite diamondSpr;
	public Sprite ticketSpr;
	public Sprite scrollSpr;

    [Header("Text Language")]
    public Text chestAvailableText;
    public Text youGotText;

    private int open = 1;
	private int chestTurn;
	private bool change;
    public OpenChestEndMessage m;

	/// <summary>
	/// Digits 1, 2 and 3 in the id map to the small, medium and big chest prefabs; any other number
	/// throws when indexing nameChestPath.
	/// </summary>
	public static OpenChestController showChest(ISFSObject o){
        String id = o.GetUtfString("id");
        String itemIdDigits = new string(id.Where(char.IsDigit).ToArray());
        int itemIdNum = int.Parse(itemIdDigits);

        String chestPrefabPath = "Prefabs/Dialogs/OpenChestDialog/OpenChestPrefab/" + nameChestPath[itemIdNum - 1];
        GameObject go = Resources.Load<GameObject>(chestPrefabPath);
        OpenChestController co = Instantiate(go).GetComponent<OpenChestController> ();
		new SetParentJob(co.transform, OverlayCanvasController.getIns().transform, false, false).exe();
		co.transform.localScale = Vector3.one;
		co.SetData (o);
        // m is created only after SetData, and close uses it when returning with comebackScene 0.
        co.m = new OpenChestEndMessage();
        return co;
	}

	/// <summary>
	/// Accepts either a wrapper holding the rewards under "data" or the rewards object itself.
	/// </summary>
	public void SetData(ISFSObject o){
        ISFSObject msg;
        if (o.ContainsKey("data")) {
            msg = o.GetSFSObject("data");
        }
        else {
            msg = o;
        }

		showReward (msg);
        showLanguageDialog();
    }

    private void showLanguageDialog() {
        this.chestAvailableText.text = new ChestAvailableLanguage().getText();
        this.youGotText.text = new YouGotLanguage().getText();
    }

    private void animatorController(string action){
		openChestController.SetTrigger (action);
	}
	private bool checkStateAnimator(string state){
		return openChestController.GetCurrentAnimatorStateInfo (0).IsName (state);
	}
	/// <summary>
	/// With three rewards, the first row is already shown and open is 1. Each tap moves open to 2
	/// and then to 3, firing "Open" and showing the next row. The next tap moves open to 4 and
	/// fires "Show". After that, only a tap made in OpenChestAnim4 closes the dialog.
	/// </summary>
	public void setAction(GameObject go){
		if (change) {
			if (open < chestTurn) {
				open++;
				animatorController ("Open");
				changeReward ();
			} else if (open == chestTurn) {
				open++;
				animatorController ("Show");
			} else if (checkStateAnimator ("OpenChestAnim4")) {
				close ();
			}
			// Cleared on every accepted tap, even when no branch ran, so each step needs a new
			// changeActive(1).
			change = false;
		}
	}

	private static string [] nameChestPath = {"SmallChestPanel", "MediumChestPanel", "BigChestPanel"};

	/// <summary>
	/// The order of these checks sets the row order: gold, food, scroll, powerstone, diamond,
	/// ticket, gems, materials. The final changeReward then shows the first row.
	/// </summary>
	private void showReward(ISFSObject o){
		if (o.ContainsKey (ResourceType.gold.ToString ())) {
			int value = o.GetInt (ResourceType.gold.ToString ());
			spawnGold (value);
		}
		if (o.ContainsKey (ResourceType.food.ToString ())) {
			int value = o.GetInt (ResourceType.food.ToString ());
			spawnFood (value);
		}
		if (o.ContainsKey (ResourceType.scroll.ToString ())) {
			int value = o.GetInt (ResourceType.scroll.ToString ());
			spawnScroll (value);
		}
		if (o.ContainsKey (ResourceType.powerstone.ToString ())) {
			int value = o.GetInt (ResourceType.powerstone.ToString ());
			spawnPowerStone (value);
		}
		if (o.ContainsKey (ResourceType.diamond.ToString ())) {
			int value = o.GetInt (ResourceType.diamond.ToString ());
			spawnDiamond (value);
		}
		if (o.ContainsKey (ResourceType.ticket.ToString ())) {
			int value = o.GetInt (ResourceType.ticket.ToString ());
			spawnTicket (value);
		}
		if (o.ContainsKey (ResourceType.gems.ToString ())) {
			ISFSObject value = o.GetSFSObject (ResourceType.gems.ToString ());
			spawnGem (value);
		}
		if (o.ContainsKey (ResourceType.materials.ToString ())) {
			ISFSObject value = o.GetSFSObject (ResourceType.materials.ToString ());
			spawnMaterial (value);
		}
		changeReward ();
	}

	private void spawnGold(int value){
		Sprite spr = coinSpr;
		spawnItem (spr, string.Empty + value);
	}

	private void spawnFood(int value){
		Sprite spr = breadSpr;
		spawnItem (spr, string.Empty + value);
	}

	private void spawnScroll(int value){
		Sprite spr = scrollSpr;
		spawnItem (spr, string.Empty + value);
	}

	private void spawnDiamond(int value){
		Sprite spr = diamondSpr;
		spawnItem (spr, string.Empty + value);
	}

	private void spawnTicket(int value){
		Sprite spr = ticketSpr;
		spawnItem (spr, string.Empty + value);
	}

	private void spawnPowerStone(int value){
		Sprite spr = powerStoneSpr;
		spawnItem (spr, string.Empty + value);
	}

	private void spawnMaterial(ISFSObject material){
        string[] materialKeys = material.GetKeys();
        foreach (String key in materialKeys) {
            int value = material.GetInt(key);
            // Zero or negative counts are skipped, so they add no row and no turn.
            if (value <= 0)
                continue;
            Sprite spr = AtlasController.instance.materialAtlas.getSpriteByName("Material" + key);
            spawnItem(spr, "x " + value);
        }
	}

	private void spawnGem(ISFSObject gem){
        string[] gemKeys = gem.GetKeys();
        foreach (String key in gemKeys) {
            int value = gem.GetInt(key);
            if (value <= 0)
                continue;
            string path = RuneManager.getGemPath(int.Parse(key));
            Sprite spr = AtlasController.instance.runeAtlas.getSpriteByName(path);
            spawnItem(spr, "x " + value);
        }
	}

	private void changeReward(){
		if (open - 1 >= 0) {
			// Row open-1 is the current reward; its icon and text are copied into the large reward
			// display.
			GameObject g = contentReward.transform.GetChild (open - 1).gameObject;
			Sprite icon = g.transform.Find ("IconReward").GetComponent<Image> ().sprite;
			String countText = g.transform.Find ("Value").GetComponent<Text> ().text;
			iconReward.sprite = icon;
			countItem.text = countText;
		}
		// Shows how many rewards remain; when none remain, the counter and the note are hidden by
		// scaling them to zero.
		if (chestTurn - open > 0) {
			numChest.text = " " + (chestTurn - open);
		} else {
			numChest.gameObject.transform.localScale = Vector3.zero;
			note.localScale = Vector3.zero;
		}
	}

	public void changeActive(int i){
		// Any value other than 0 or 1 leaves change as it is.
		if (i == 1)
			change = true;
		else if (i == 0)
			change = false;
	}

	private void spawnItem(Sprite icon, string _value){
		GameObject g = Instantiate(itemReward, contentReward.transform);
		g.transform.localScale = Vector3.one;
		g.transform.Find ("Value").GetComponent<Text> ().text = _value;
		g.transform.Find ("IconReward").GetComponent<Image> ().sprite = icon;
		// Counting here keeps chestTurn equal to the number of reward rows.
		chestTurn++;
	}


	private void close(){
		// Any comebackScene other than 0 or 1 closes nothing.
		switch (comebackScene) {
		case 0:
			/* Back to Chapter */
			Destroy (gameObject);
            // Destroy takes effect at the end of the frame, so the callbacks still run here.
            this.m.notifyCallbacks();
            break;
		case 1:
			/* Back to battle scene*/
			BattleTurnController.getIns().closeBattleScene();
			Destroy (gameObject);
			break;
		}
	}
}

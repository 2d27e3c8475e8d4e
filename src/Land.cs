/*
 * Base world-map land marker. setSFSOject stores a server object and reads its type and id, and
 * the show methods turn fields into name text, digit sprites and reward icons. A click plays the
 * Selected animation and passes landV2 to WorldMapSceneController. Subclasses override setSFSOject
 * to fill the remaining fields.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;
using Sfs2X.Entities.Data;
using System;

public class Land : MonoBehaviour, IPointerClickHandler {

	public enum LandAnimState{
		Idle,
		Fired
	}
	
	public string name;
	public int level;
	public int regionId;
	public int ticket;
	public int scroll;

	[Header("Play land animation state. animator.Play(LandAnimState.Fired.ToString());")]
	public Animator animator;

	public ISFSObject data;

    [Header("Only show on inspector for debug.")]
    public int id;
	public int type; // for SFSObject type

	public Transform myTransform;
	public Transform go_Selected; // show when home is seclected.
	public LandV2 landV2;

	public TextMeshPro landName;
	public SpriteRenderer landLevel0;
	public SpriteRenderer landLevel1;
	public SpriteRenderer landLevel2;

	// special of scroll
	public GameObject go_Ticket;
	public GameObject go_Scroll;
	public GameObject go_Balloon;

	private WorldMapSceneController worldmapSceneController{
		get{ return WorldMapSceneController.instance;}
	}

	void Awake(){

		// Only a land named Home finds its own transform and its Selected child; any other land
		// must have myTransform assigned in the inspector, since OnEnable reads it.
		if (name.Equals("Home")) {
			myTransform = transform;
			go_Selected = transform.Find("Selected");
		} 
	}

    private void OnEnable()
    {
        myTransform.localScale = Vector3.one; // Ignore parent's localscale
    }//OnEnable

    public virtual void setSFSOject(ISFSObject o){
		data = o;
		type = o.GetInt("type");
		id = o.GetInt (GameDefine.Land.L_ID_INT);
	}

	public void Scout(){
	}

	public void Info(){
		
	}

	public void Battle(){
		
	}

	public void showName(){
		landName.text = name;
	}

	public void showLevel(){

		// Levels above 9 use two sprites, tens and then units, so 27 shows 2 on landLevel0 and 7
		// on landLevel1; lower levels use landLevel2 alone.
		if (level > 9) {
			landLevel0.gameObject.SetActive (true);
			landLevel1.gameObject.SetActive (true);
			landLevel2.gameObject.SetActive (false);

			landLevel0.sprite = AtlasController.instance.numAtlasWorldMap.getSpriteByIndex(level / 10);
			landLevel1.sprite = AtlasController.instance.numAtlasWorldMap.getSpriteByIndex(level % 10);
		} else {

			landLevel0.gameObject.SetActive (false);
			landLevel1.gameObject.SetActive (false);
			landLevel2.gameObject.SetActive (true);

			landLevel2.sprite = AtlasController.instance.numAtlasWorldMap.getSpriteByIndex(level);
		}

	}

	public void showTicket(){
		if (ticket > 0) {
			go_Ticket.SetActive (true);
		} else {
			go_Ticket.SetActive (false);
		}
	}

	public void showScroll(){
		if (scroll > 0) {
			go_Scroll.SetActive (true);
		} else {
			go_Scroll.SetActive (false);
		}
	}

	public void Selected(bool btnSelected){
		go_Selected.gameObject.SetActive (btnSelected);
	}

	/// <summary>
	/// Plays the Selected state before handing landV2 to the controller; playAnim skips the
	/// animation when no Animator is set.
	/// </summary>
	public virtual void OnPointerClick (PointerEventData eventData){
		playAnim ("Selected");
        worldmapSceneController.clickOn(landV2);
    }

    public void playAnim(string statename){
		if (animator != null) {
			animator.Play (statename);
		}
	}
}

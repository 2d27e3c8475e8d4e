using UnityEngine;
public class BackFromBattleHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	public void back()
	{
	}
	
}

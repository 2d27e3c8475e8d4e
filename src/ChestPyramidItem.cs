/*
 * MonoBehaviour whose public setData and five private handlers all have empty bodies, so it adds
 * no behavior.
 */
using UnityEngine;

public class ChestPyramidItem : MonoBehaviour {

    public void setData()
    {
    }



	private void showNewChest()
	{
       
	}

	private void emptySlot()
	{
		
	}
	
	private void readyToUnlock()
	{
       
	}

	private void Unlocking()
	{

	}

	private void readyToOpen()
	{

	}
}

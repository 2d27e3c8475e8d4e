/*
 * Drives an animation that highlights the clan unlock button. It refreshes when the object is
 * enabled and when the local player joins or leaves a clan room. Start publishes the static
 * instance and registers for clan callbacks, and OnDestroy unregisters.
 */
using UnityEngine;

public class ShowUnlockClanState : MonoBehaviour,OnUserClanCallback
{
    public Animator anim;
    private static ShowUnlockClanState instance;
    public static ShowUnlockClanState getIns()
    {
        return instance;
    }
    // Start is called before the first frame update
    void Start()
    {
        instance = this;
        ClanManager.instance.addUserClanCallback(this, SmartFoxConnection.playerTag, true, true);
    }
    /// <summary>
    /// Unity runs OnEnable before Start, so the first refresh happens before the clan callback is
    /// registered.
    /// </summary>
    private void OnEnable()
    {
        updateUI();
    }
    public void updateUI()
    {
        // Example: with headquarters at level 6 and no clan tag, the unlock animation plays. At
        // level 5, or once a tag exists, the animator returns to Idle.
        if (BuildingManager.instance.hqLevel >= 6 && !ClanManager.instance.haveClanTag())
        {
            anim.Play("UnlockClanButton");
        }
        else
        {
            anim.Play("Idle");
        }
    }

    public void OnJoinClanRoom(string playerTag, bool isItMe)
    {
        // Events about other players are ignored because only the local player's clan state
        // changes the button.
        if (isItMe)
        {
            updateUI();
        }
    }

    public void OnLeaveClanRoom(string playerTag, bool isItMe)
    {
        if (isItMe)
        {
            updateUI();
        }
    }

   
    private void OnDestroy()
    {
        ClanManager.instance.removeUserClanCallback(this);
    }
}

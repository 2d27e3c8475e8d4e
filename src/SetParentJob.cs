/*
 * Records one deferred reparenting and carries it out later: exe applies SetParent only when a
 * parent was given, then, unless told not to, passes the child's game object to the tutorial
 * controller singleton.
 */
using UnityEngine;
public class SetParentJob
{
    Transform child;
    Transform parent;
    bool worldPositionStays;
    bool notNotifyTutorial;

    private TutController tutController
    {
        get
        {
            return TutController.ins();
        }
    }

    public SetParentJob(Transform child, Transform parent, bool worldPositionStays = false, bool notNotifyTutorial = false)
    {
        this.child = child;
        this.parent = parent;
        this.worldPositionStays = worldPositionStays;
        this.notNotifyTutorial = notNotifyTutorial;
    }

    public void exe()
    {
        if(this.parent != null)
        {
            this.child.SetParent(this.parent, this.worldPositionStays);
        }
        // The tutorial is notified even when the parent was null and nothing moved.
        if(!this.notNotifyTutorial)
        {
            this.notifyTutorial();
        }
    }

    void notifyTutorial()
    {
        this.tutController.addData(this.child.gameObject);
    }
}

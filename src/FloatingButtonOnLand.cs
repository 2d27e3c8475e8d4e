/*
 * Base class for buttons floating over map lands. Subclasses override updatePos for placement and
 * handleClick for the action, and show turns the content on or off with a scale-in animation.
 */
using UnityEngine;

public class FloatingButtonOnLand : MonoBehaviour
{
    public Transform myTransform;
    public Transform content;
    protected bool isShow;
    protected Vector3 vectFlip = new Vector3(1, -1, 1);

    void LateUpdate()
    {
        if (isShow)
        {
            updatePos();
        }
    }

    protected virtual void updatePos()
    {

    }

	public void clickOn()
	{
		SoundEffectController.spawn0 (SoundType.Button);
		handleClick ();
	}

	protected virtual void handleClick() 
	{
	}

	public void show(bool enable)
    {
		isShow = enable;
		content.gameObject.SetActive (enable);
		// Scale is reset to zero before GameUtils.scaleTo on every call, hiding included.
		myTransform.localScale = Vector3.zero;
		GameUtils.scaleTo (myTransform.gameObject);
    }
}

/*
 * Unity component base for link-code panels: it holds their LinkCodeDialog and empty show, hide
 * and back hooks.
 */
using UnityEngine;

public abstract class LinkCodePanelItem : MonoBehaviour
{
    public LinkCodeDialog dialog;

    public virtual void show()
    {
    }

    public virtual void hide()
    {
    }

    public virtual void back()
    {
    }
}

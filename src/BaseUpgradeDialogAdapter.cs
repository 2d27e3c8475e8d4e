/*
 * Gives the default upgrade-dialog contract that building adapters override: every text getter
 * returns an empty string, the sprite getter returns an empty array, the animation query returns
 * 0, and both callbacks do nothing. A subclass overrides only what its dialog shows, and the rest
 * stay blank.
 */
using UnityEngine;

public class BaseUpgradeDialogAdapter
{
    /// <summary>
    /// Tells onClicked which dialog button was pressed.
    /// </summary>
    public enum Type
    {
        Instant,
        Upgrade
    }
    /// <summary>
    /// A public button object that callers may assign; no member shown here reads it.
    /// </summary>
    public GameObject go_UpgradeButton;
    public virtual string getTitle()
    {
        return string.Empty;
    }
    public virtual string getPath()
    {
        return string.Empty;
    }
    public virtual string getNote()
    {
        return string.Empty;
    }
    public virtual string getTime()
    {
        return string.Empty;
    }
    public virtual string getUpgradeCost()
    {
        return string.Empty;
    }
    public virtual string getInstantCost()
    {
        return string.Empty;
    }
    /// <summary>
    /// Twenty numbered info slots, 0 through 19, all empty by default; a subclass fills only the
    /// slots its layout uses.
    /// </summary>
    public virtual string getInfoUpgrade0()
    {
        return string.Empty;
    }
    public virtual string getInfoUpgrade1()
    {
        return string.Empty;
    }
    public virtual string getInfoUpgrade2()
    {
        return string.Empty;
    }
    public virtual string getInfoUpgrade3()
    {
        return string.Empty;
    }
    public virtual string getInfoUpgrade4()
    {
        return string.Empty;
    }
    public virtual string getInfoUpgrade5()
    {
        return string.Empty;
    }
    public virtual string getInfoUpgrade6()
    {
        return string.Empty;
    }
    public virtual string getInfoUpgrade7()
    {
        return string.Empty;
    }
    public virtual string getInfoUpgrade8()
    {
        return string.Empty;
    }
    public virtual string getInfoUpgrade9()
    {
        return string.Empty;
    }
    public virtual string getInfoUpgrade10()
    {
        return string.Empty;
    }
    public virtual string getInfoUpgrade11()
    {
        return string.Empty;
    }
    public virtual string getInfoUpgrade12()
    {
        return string.Empty;
    }
    public virtual string getInfoUpgrade13()
    {
        return string.Empty;
    }
    public virtual string getInfoUpgrade14()
    {
        return string.Empty;
    }
    public virtual string getInfoUpgrade15()
    {
        return string.Empty;
    }
    public virtual string getInfoUpgrade16()
    {
        return string.Empty;
    }
    public virtual string getInfoUpgrade17()
    {
        return string.Empty;
    }
    public virtual string getInfoUpgrade18()
    {
        return string.Empty;
    }
    public virtual string getInfoUpgrade19()
    {
        return string.Empty;
    }
    /// <summary>
    /// Returns a new empty array rather than null, so callers can loop over it without a null
    /// check.
    /// </summary>
    public virtual Sprite[] getUnlockSprite()
    {
        return new Sprite[0];
    }
    /// <summary>
    /// Returns 0 unless a subclass overrides it.
    /// </summary>
    public virtual int playAnimWheatField()
    {
        return 0;
    }
    /// <summary>
    /// Does nothing here, so a click on an adapter that does not override it has no effect.
    /// </summary>
    public virtual void onClicked(Type type)
    {

    }
    /// <summary>
    /// An empty hook that a subclass can override for work after the dialog content loads.
    /// </summary>
    public virtual void callbackAfterLoaded()
    {

    }
}

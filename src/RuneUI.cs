/*
 * Shows one rune on a building in a Unity scene. createRune sets its sprites, tint and particle
 * colours from the server object and the rune config table, and picks an idle or expired animation
 * from client_finish. On the home scene, a RisingTimer that Update advances each frame holds a
 * callback that marks the rune expired; for elite runes the callback first hands a looked-up
 * defence camp to the scene controller. A click opens the building menu with an adapter for this
 * rune, and reclaimRune, applyToUnit and reuseRune break, destroy or restart it.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.EventSystems;

public class RuneUI : MonoBehaviour, IPointerClickHandler
{
    public Transform myTransform;
    public ParticleSystem IdleColor;
    public SpriteRenderer Rune, gem, white;
    public ParticleSystem particleBreak;
    public Animator animator;
    public BoxCollider2D boxCollider;
    public SpriteRenderer expire;
    public string runeID;
    private int buildingId;
    public ISFSObject runeData;
    /// <summary>
    /// Expire and SendingReuse both show the Expire animation when the object is enabled again.
    /// </summary>
    public RuneState runeState = RuneState.Normal;

    public RisingTimer timer { get; private set; }

    private int runeType;

    private void OnEnable()
    {
        // runeData is null until createRune or reuseRune has run, so a fresh object keeps its
        // default animation.
        if (runeData != null)
        {
            if (runeState == RuneState.Expire || runeState == RuneState.SendingReuse)
            {
                animator.Play("Expire");
            }
            else
            {
                animator.Play("Idle");
            }
        }
    }

    public void createRune(int buildingId, ISFSObject rune0, bool isHomeScene = true)
    {
        this.buildingId = buildingId;
        runeData = rune0;
        runeID = rune0.GetUtfString(GameDefine.Rune.R_UUID_STRING);
        runeType = rune0.GetInt(GameDefine.Rune.R_TYPE_INT);
        ISFSObject jsonRuneO = RuntimeCenterData.RUNE_LIST.GetSFSObject(runeType.ToString());
        // This gem_type value serves as the rune level for the rune, white-mask and gem sprite
        // lookups.
        int runeLevel = jsonRuneO.GetInt("gem_type");

        string spriteId = RuneManager.getRunePath(runeType, runeLevel);
        Rune.sprite = AtlasController.instance.runeAtlas.getSpriteByName(spriteId);
        expire.sprite = AtlasController.instance.runeAtlas.getSpriteByName(spriteId);

        // Only the last two digits of the level are used, so a level of 205 gives
        // "White-Mask-Lv5".
        string whiteSpriteId = "White-Mask-Lv" + runeLevel % 100;
        white.sprite = AtlasController.instance.runeAtlas.getSpriteByName(whiteSpriteId);

        string runeColor = jsonRuneO.GetUtfString("color").ToLower();
        // Red is the fallback, so an unknown colour string is drawn red.
        Color32 runeColor32 = new Color32(255, 0, 0, 100);
        // fury is checked before elite, so a rune with both keys gets the fury tint. Only these
        // two branches tint the Rune and expire sprites; the expire sprite gets the same RGB at
        // alpha 150.
        if (jsonRuneO.ContainsKey("fury"))
        {
            runeColor32 = new Color32(255, 135, 135, 100);
            Rune.color = runeColor32;
            expire.color = new Color32(runeColor32.r, runeColor32.g, runeColor32.b, 150);
        }
        else if (jsonRuneO.ContainsKey("elite"))
        {
            runeColor32 = new Color32(55, 255, 207, 255);
            Rune.color = runeColor32;
            expire.color = new Color32(runeColor32.r, runeColor32.g, runeColor32.b, 150);
        }
        else
        {
            switch (runeColor)
            {
                case "red":
                    runeColor32 = new Color32(255, 0, 0, 100);
                    break;
                case "green":
                    runeColor32 = new Color32(75, 255, 136, 100);
                    break;
                case "purple":
                    runeColor32 = new Color32(137, 75, 255, 100);
                    break;
                case "blue":
                    runeColor32 = new Color32(0, 125, 255, 255);
                    break;
            }
        }
        var pa = IdleColor.main;
        pa.startColor = runeColor32;

        var pa1 = particleBreak.main;
        pa1.startColor = runeColor32;

        long clientFinish = rune0.GetLong("client_finish");
        // Zero or a negative client_finish marks the rune as already expired, and no timer is
        // made.
        if (clientFinish <= 0)
        {
            runeState = RuneState.Expire;
            animator.Play("Expire");
            timer = null;
        }
        else
        {
            runeState = RuneState.Normal;
            animator.Play("Idle");
            // Outside the home scene a live rune has no timer, so it never switches to Expire by
            // itself.
            if (isHomeScene)
            {
                if (jsonRuneO.ContainsKey("elite"))
                {
                    timer = new RisingTimer(GameUtils.getCurrentTimeJava(), clientFinish,
                        () => { expireRune(getDefCamp(jsonRuneO)); });
                }
                else
                {
                    timer = new RisingTimer(GameUtils.getCurrentTimeJava(), clientFinish, () => { expireRune(null); });
                }
            }
        }
        
        string gemSpriteID = RuneManager.getGemPath(runeLevel);
        gem.sprite = AtlasController.instance.runeAtlas.getSpriteByName(gemSpriteID);
    }

    private DefCamV2 getDefCamp(ISFSObject rune)
    {
        int[] units_type = rune.GetIntArray("unit_type");
        // The building id is 150 plus the first unit type divided by ten with integer division, so
        // a unit type of 23 gives id 152.
        BuildingV2 buildingV2 = HomeSceneController.instance.getById(150 + (int) (units_type[0] / 10));
        if (buildingV2 == null)
        {
            return null;
        }

        // The cast assumes the building found under that id is a DefCamV2.
        return (DefCamV2) buildingV2;
    }

    private void expireRune(DefCamV2 defCamp)
    {
        if (defCamp != null)
        {
            HomeSceneController.instance.onSupporterDefCampLoaded(defCamp);
        }
        
        runeState = RuneState.Expire;
        animator.Play("Expire");
    }

    public void showBoxCollider(bool enable)
    {
        boxCollider.enabled = enable;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        RuneMenuAdapter menuAdapter = new RuneMenuAdapter(buildingId, this);
        MenuSelectedBuilding.static_show(myTransform.parent, menuAdapter, true);
    }

    public void reclaimRune()
    {
        animator.Play("BreakRune");
        // The two-second delay lets the BreakRune animation play before the object is removed.
        Destroy(gameObject, 2f);
    }

    public void applyToUnit()
    {
        Destroy(gameObject);
    }

    private void Update()
    {
        if (timer != null)
        {
            // The timer is dropped once finished, so Update does no further work for an expired
            // rune.
            timer.updateMe();
            if (timer.isFinished)
                timer = null;
        }
    }

    /// <summary>
    /// This method keeps the runeType and sprites from createRune, so createRune must have run
    /// first. It always builds a timer, whatever the value of client_finish.
    /// </summary>
    public void reuseRune(ISFSObject runeData)
    {
        this.runeData = runeData;
        runeState = RuneState.Normal;
        ISFSObject jsonRuneO = RuntimeCenterData.RUNE_LIST.GetSFSObject(runeType.ToString());
        long clientFinish = runeData.GetLong("client_finish");
        if (jsonRuneO.ContainsKey("elite"))
        {
            timer = new RisingTimer(GameUtils.getCurrentTimeJava(), clientFinish,
                () => { expireRune(getDefCamp(jsonRuneO)); });
        }
        else
        {
            timer = new RisingTimer(GameUtils.getCurrentTimeJava(), clientFinish, () => { expireRune(null); });
        }

        animator.Play("Reuse");
    }

    /// <summary>
    /// This call turns the idle particle effect back on after the Reuse animation.
    /// </summary>
    public void reuseFinish()
    {
        animator.Play("Idle");
        IdleColor.gameObject.SetActive(true);
    }
}

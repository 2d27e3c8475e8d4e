/*
 * Drives an instant-complete button for a hero item. Setting nextHeroItem shows its diamond cost,
 * in red when unaffordable. A click checks materials, then diamonds, before queuing a heroInstant
 * message. Every path except the missing-material notice destroys the configured dialog object.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

/// <summary>
/// Provide button instant item hero
/// </summary>
/// Attach so to an button in item hero dialog
[RequireComponent(typeof(Button))]
[DisallowMultipleComponent]
public class UIHeroItemInstantBinder : MonoBehaviour
{
    [SerializeField]
    private GameObject willDestroyGameObject;
    [SerializeField]
    private Text diamondCostText;

    /// <summary>
    /// Must be set before the button is clicked, since onClick dereferences it directly.
    /// </summary>
    private MHeroItem _nextHeroItem;

    public MHeroItem nextHeroItem
    {
        get
        {
            return _nextHeroItem;
        }
        set
        {
            _nextHeroItem = value;
            // Affordability is checked once, when the item is set; the colour does not update if
            // the diamond balance changes later.
            bool isEnough = SmartFoxConnection.getIns().userVariableController.isEnoughDiamond(nextHeroItem.instantCost);
            if (isEnough)
            {
                this.diamondCostText.text = nextHeroItem.instantCost.ToString();
            }
            else
            {
                this.diamondCostText.text = "<color=red>" + nextHeroItem.instantCost + "</color>";
            }
        }
    }

    UserVariableController userVariableController
    {
        get
        {
            return SmartFoxConnection.getIns().userVariableController;
        }
    }

    void Start()
    {
        GetComponent<Button>().onClick.AddListener(onClick);
    }

    void onClick()
    {
        // Materials are checked first, so a player lacking both materials and diamonds sees the
        // material notice, not the diamond dialog.
        if (this.userVariableController.notEnoughMaterial(this._nextHeroItem.materialCost))
        {
            new NotEnoughMaterialNotifycationAdapter().show();
        }
        else if (this.userVariableController.isEnoughDiamond(this._nextHeroItem.instantCost))
        {
            HeroMessage.Instant.InputMessage sendData = HeroMessage.Instant.InputMessage.builder()
                .withHeroId(_nextHeroItem.heroId)
                .withHeroItemType(_nextHeroItem.itemType)
                .build();
            // A false return only adds a busy notice; the dialog is closed either way.
            bool success = SmartFoxConnection.getIns().sendMessageInQueue("heroInstant", sendData);
            if (!success)
            {
                new NetworkMessageQueueBusyNotificationAdapter().show();
            }
            close();
        }
        else
        {
            GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
            close();
        }
    }

    void close()
    {
        if (willDestroyGameObject != null)
        {
            Destroy(willDestroyGameObject);
        }
    }
}

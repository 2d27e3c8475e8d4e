/*
 * Base behaviour shared by shop entries. It stores the product given to setData and shows or hides
 * itself together with its waiting panel's first child. A click plays the button sound. Subclasses
 * supply a custom purchase through the buyCustom and _buyCustom pair. startWaiting loads a waiting
 * panel from Resources and parents it under this entry, and stopWating destroys it.
 */
using UnityEngine;

public class IPayItem : MonoBehaviour
{
    private string prefab_path_wating = "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemWaiting/LoadingshopItemPanel";
    public GameObject waitingPanel;
    [HideInInspector]
    public string itemId;
    [HideInInspector]
    public string name;
    [HideInInspector]
    public int value;
    [HideInInspector]
    public int price;
    [HideInInspector]
    public bool isPurchasing_bool = false;
    public PaymentProduct product = null;
    public Animator animator;

    public virtual void setData(PaymentProduct product)
    {
        this.product = product;
    }

    public virtual void show()
    {
        gameObject.SetActive(true);
        if (waitingPanel != null)
        {
            // GetChild(0) requires the waiting panel to have at least one child, or it throws.
            waitingPanel.transform.GetChild(0).gameObject.SetActive(true);
        }
    }

    public void hide()
    {
        gameObject.SetActive(false);
        if (waitingPanel != null)
        {
            waitingPanel.transform.GetChild(0).gameObject.SetActive(false);
        }
    }

    protected virtual void onClick()
    {
        SoundEffectController.spawn0(SoundType.Button);
    }

    public void buyCustom()
    {
        _buyCustom();
    }

    protected virtual void _buyCustom()
    {

    }

    public void startWaiting()
    {
        GameObject prefabWaiting = Resources.Load<GameObject>(prefab_path_wating);
        GameObject objWaiting = Instantiate(prefabWaiting);
        new SetParentJob(objWaiting.transform, transform).exe();
        // Each call makes a new panel and overwrites this reference, so stopWating destroys only
        // the most recent one.
        waitingPanel = objWaiting;
    }

    public void stopWating()
    {
        Destroy(waitingPanel);
    }
}

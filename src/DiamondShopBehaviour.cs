/*
 * Builds the shop list for payment items of type "diamond" or "builder". Start collects these
 * items from master data and starts one asynchronous prefab load per item. Update polls those
 * loads each frame and instantiates each finished prefab under the container. Each created item is
 * registered by product id, so the store purchase callbacks, subscribed in Start and removed in
 * OnDestroy, can clear its processing state. Clicking an item asks the store to pay for it and
 * marks it processing until a done or fail callback arrives.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using Sfs2X.Entities.Data;

/// <summary>
/// Behaviour to control shop of a payment type.
/// </summary>
[DisallowMultipleComponent]
public class DiamondShopBehaviour : MonoBehaviour
{
    /// <summary>
    /// Pairs a pending prefab load with its payment and its position in the filtered list, so the
    /// item can be placed and filled in once the load finishes.
    /// </summary>
    public class PlaceHolder
    {
        public int index;
        public ResourceRequest resourceRequest;
        public MPayment mPayment;
    }

    [SerializeField] private Transform containerTransform;

    private List<MPayment> paymentList = new List<MPayment>();

    private List<PlaceHolder> placeHolders = new List<PlaceHolder>();

    /// <summary>
    /// Keyed by store product id; a later item with the same id replaces the earlier entry here.
    /// </summary>
    private Dictionary<string, PaymentItemBehaviour> uiItemList = new Dictionary<string, PaymentItemBehaviour>();

    private void Start()
    {
        IAP.instance.onIAPPurchaseDone.AddListener(onPurchaseDone);
        IAP.instance.onIAPPurchaseFail.AddListener(onPurchaseFail);

        //Create a list of payment-item
        foreach (var keyValue in MasterDataController.instance.paymentDatas)
        {
            // Only these two payment types are shown; every other master-data payment is skipped.
            if ("diamond".Equals(keyValue.Value.paymentType) || "builder".Equals(keyValue.Value.paymentType))
            {
                paymentList.Add(keyValue.Value);
            }
        }

        //Create place-holder from list of payment-item
        for (int i = 0; i < paymentList.Count; i++)
        {
            var mPayment = paymentList[i];
            // All loads are started together and not awaited here; Update picks them up as they
            // complete.
            var resourceRequest = Resources.LoadAsync(mPayment.prefab);

            var placeHolder = new PlaceHolder();
            placeHolder.index = i;
            placeHolder.mPayment = mPayment;
            placeHolder.resourceRequest = resourceRequest;

            placeHolders.Add(placeHolder);
        }
    }

    private void OnDestroy()
    {
        IAP.instance.onIAPPurchaseDone.RemoveListener(onPurchaseDone);
        IAP.instance.onIAPPurchaseFail.RemoveListener(onPurchaseFail);
    }

    private void onPurchaseDone(Product product)
    {
        // Both outcomes clear the processing state, since the item is no longer waiting either
        // way.
        setProcessingItem(product.definition.id, false);
    }

    private void onPurchaseFail(Product product)
    {
        setProcessingItem(product.definition.id, false);
    }

    private void setProcessingItem(string productId, bool isProcessing)
    {
        // Callbacks can arrive for products whose item has not been created yet or is not in this
        // shop; those are ignored.
        if (uiItemList.ContainsKey(productId))
        {
            uiItemList[productId].setProcessing(isProcessing);
        }
    }

    private string formatReward(ISFSObject rewardData)
    {
        // Reads the integer "diamond" field and turns it into text by concatenation, e.g. 500
        // becomes "500".
        return rewardData.GetInt("diamond") + "";
    }

    /// <summary>
    /// Update each frame, create the ui for set of placeHolders.
    /// </summary>
    void Update()
    {
        if (placeHolders.Count > 0)
        {
            foreach (var placeHolder in placeHolders)
            {
                // Requests still loading stay in the list and are checked again next frame.
                if (placeHolder.resourceRequest.isDone)
                {
                    var prefab = placeHolder.resourceRequest.asset as GameObject;
                    var cashItemObj = Instantiate(prefab) as GameObject;
                    cashItemObj.transform.SetParent(containerTransform, false);

                    // The index from the filtered list requests the matching position among the
                    // container's children, so items keep the list order even when loads finish
                    // out of order.
                    var siblongIndex = placeHolder.index;
                    cashItemObj.transform.SetSiblingIndex(siblongIndex);

                    var paymentItem = cashItemObj.GetComponent<PaymentItemBehaviour>();
                    paymentItem.setMPayment(placeHolder.mPayment);

                    //Add event listener for paymentItem
                    paymentItem.onItemClick.AddListener((MPayment processingItem) =>
                    {
                        // payFor returns false when the purchase could not be queued; the user
                        // then sees a wait notice and the item is not marked processing.
                        bool isAddToQueueOk = IAP.instance.payFor(processingItem.productId);
                        if (!isAddToQueueOk)
                        {
                            var notification = new WaitForDataNotificationAdapter();
                            notification.show();
                        }
                        else
                        {
                            paymentItem.setProcessing(true);
                        }
                    });

                    // When the store knows the product, its localized title and price are used;
                    // otherwise the master-data name and a dollar-prefixed price are shown. In
                    // both cases only diamond items get a value text.
                    var product = IAP.instance.getProduct(placeHolder.mPayment.productId);
                    if (product != null)
                    {
                        paymentItem.setNameText(product.metadata.localizedTitle);
                        paymentItem.setPriceText(product.metadata.localizedPriceString);
                        if (placeHolder.mPayment.paymentType.Equals("diamond"))
                        {
                            paymentItem.setValueText(formatReward(placeHolder.mPayment.data));
                        }
                    }
                    else
                    {
                        paymentItem.setNameText(placeHolder.mPayment.productName);
                        paymentItem.setPriceText("$" + placeHolder.mPayment.price);
                        if (placeHolder.mPayment.paymentType.Equals("diamond"))
                        {
                            paymentItem.setValueText(formatReward(placeHolder.mPayment.data));
                        }
                    }

                    uiItemList[placeHolder.mPayment.productId] = paymentItem;
                }
            }

            // Finished requests are removed after the loop, not inside it, because changing the
            // list during foreach would throw.
            placeHolders.RemoveAll((PlaceHolder obj) => obj.resourceRequest.isDone);
        }
    }
}

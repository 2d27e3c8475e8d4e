/*
 * Shows a diamond purchase success notice when the server reports a completed payment. The same
 * handler is attached to both the Apple and the Google payment events while the component is
 * enabled. It subscribes only if the connection is up at enable time, and removal is likewise
 * skipped when the connection is down.
 */
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Listen for event of PaymentMessage and notify to user as UI.
/// </summary>
[DisallowMultipleComponent]
public class IAPSuccessNotificationController : MonoBehaviour
{
    private SmartFoxConnection smartFoxConnection { get { return SmartFoxConnection.getIns(); } }

    private void OnEnable()
    {
        if (SmartFoxConnection.isConnected)
        {
            smartFoxConnection.sfsPaymentAppleHandler.AddListener(handIAPCompleteMessage);
            smartFoxConnection.sfsPaymentGoogleHandler.AddListener(handIAPCompleteMessage);
        }
    }

    private void OnDisable()
    {
        if (SmartFoxConnection.isConnected)
        {
            smartFoxConnection.sfsPaymentAppleHandler.RemoveListener(handIAPCompleteMessage);
            smartFoxConnection.sfsPaymentGoogleHandler.RemoveListener(handIAPCompleteMessage);
        }
    }

    private void OnDestroy()
    {
        if (SmartFoxConnection.isConnected)
        {
            smartFoxConnection.sfsPaymentAppleHandler.RemoveListener(handIAPCompleteMessage);
            smartFoxConnection.sfsPaymentGoogleHandler.RemoveListener(handIAPCompleteMessage);
        }
    }

    private void handIAPCompleteMessage(PaymentMessage.Apple.OutputMessage outputMessage)
    {
        // Only in-app purchases of type "diamond" produce a notice, and the amount shown comes
        // from the new diamond data in the message.
        if (outputMessage.paymentItem.isIAP && outputMessage.paymentItem.paymentType.Equals("diamond"))
        {
            new BuyIAPDiamondSucessNotificationAdapter(outputMessage.paymentItem.newDiamondItemData.diamond).show();
        }
    }
}

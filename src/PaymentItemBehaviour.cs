/*
 * Shows one purchasable payment option in a Unity list: the setters fill the name, price and value
 * labels and store the MPayment, and a button click passes that stored payment on through
 * onItemClick. The owner can disable the button with setProcessing while a purchase runs. Start
 * subscribes to both the Apple and Google payment result handlers, and a result with a matching
 * product id re-enables the button; OnDestroy removes those subscriptions.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent()]
public class PaymentItemBehaviour : MonoBehaviour
{
    [SerializeField()]
    private Text nameText;

    [SerializeField()]
    private TextMeshProUGUI priceText;

    [SerializeField()]
    private TextMeshProUGUI valueText;

    [SerializeField()]
    private Button button;
    /// <summary>
    /// Stays null until setMPayment runs, so that must happen before a click or a payment result
    /// arrives.
    /// </summary>
    private MPayment mPayment;
    public readonly OnItemClick onItemClick = new OnItemClick();

    // 
    // Phương thức Start được gọi là khi một kịch bản được kích hoạt nếu tùy chọn kích hoạt đã được chọn
    // 
    void Start()
    {
        SmartFoxConnection.getIns().sfsPaymentAppleHandler.AddListener(this.handlePaymentMessage);
        SmartFoxConnection.getIns().sfsPaymentGoogleHandler.AddListener(this.handlePaymentMessage);
        this.button.onClick.AddListener(delegate ()
        {
            // Reads the field when the click happens, so a later setMPayment changes what
            // listeners receive.
            this.onItemClick.Invoke(this.mPayment);
        }
);
    }

    // 
    // Phương thức OnDestroy được gọi là khi kịch bản hoặc trò chơi bị hủy
    // 
    void OnDestroy()
    {
        // Unsubscribing keeps the connection singleton from calling into a destroyed item.
        SmartFoxConnection.getIns().sfsPaymentAppleHandler.RemoveListener(this.handlePaymentMessage);
        SmartFoxConnection.getIns().sfsPaymentGoogleHandler.RemoveListener(this.handlePaymentMessage);
    }

    private void handlePaymentMessage(PaymentMessage.Apple.OutputMessage outputMessage)
    {
        // Any result for this product re-enables the button, whichever store sent it, since the
        // message's outcome is not checked.
        if (this.mPayment.productId.Equals(outputMessage.paymentItem.productId))
        {
            this.setProcessing(false);
        }
    }

    public void setMPayment(MPayment mPayment)
    {
        this.mPayment = mPayment;
    }

    public void setNameText(string text)
    {
        this.nameText.text = text;
    }

    public void setPriceText(string price)
    {
        this.priceText.text = price;
    }

    public void setValueText(string value)
    {
        this.valueText.text = value;
    }

    public void setProcessing(bool isProcessing)
    {
        this.button.interactable = !isProcessing;
    }

    public class OnItemClick : UnityEngine.Events.UnityEvent<MPayment>
    {
    }
}

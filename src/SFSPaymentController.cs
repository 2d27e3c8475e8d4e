/*
 * Typed UnityEvents for Apple and Google payment replies; both carry the Apple output type.
 */
using UnityEngine;
using UnityEngine.Events;

public class SFSPaymentAppleHandler : UnityEvent<PaymentMessage.Apple.OutputMessage>{}
public class SFSPaymentGoogleHandler : UnityEvent<PaymentMessage.Apple.OutputMessage>{}

/*
 * Typed UnityEvents for the advertising get and claim reply messages.
 */
using UnityEngine;
using UnityEngine.Events;

public class SFSAdvertisingGetHandler : UnityEvent<AdvertisingMessage.Get.OutputMessage>{}
public class SFSAdvertisingClaimHandler : UnityEvent<AdvertisingMessage.Claim.OutputMessage>{}

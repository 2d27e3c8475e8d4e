/*
 * Typed UnityEvents for other replies: master data get, interval get and remain get.
 */
using UnityEngine;
using UnityEngine.Events;

public class SFSOtherMasterDataGetHandler : UnityEvent<OtherMessage.MasterData.Get.OutputMessage>{}
public class SFSOtherGetIntervalHandler : UnityEvent<OtherMessage.GetInterval.OutputMessage>{}
public class SFSOtherGetRemainHandler : UnityEvent<OtherMessage.GetRemain.OutputMessage>{}

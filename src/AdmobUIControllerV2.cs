/*
 * Adds nothing to ViewAdsUIController; it behaves exactly like its base.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Purchasing;

public class AdmobUIControllerV2 : ViewAdsUIController
{
}

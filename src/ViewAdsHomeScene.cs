/*
 * Adds nothing to ViewAdsUIController; it only gives the home scene its own component type.
 */
using UnityEngine;

public class ViewAdsHomeScene : ViewAdsUIController {
}

/*
 * Adds nothing to ViewAdsUIController; it only gives the world map its own component type.
 */
using UnityEngine;

public class ViewAdsWorldMap : ViewAdsUIController {
}

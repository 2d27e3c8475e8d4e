/*
 * Forwards a pointer click on this object to the world map scene controller, which shows the
 * explore button for the attached land.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ClickOnBuyRegionButtonHandler : MonoBehaviour, IPointerClickHandler
{
    public EnvironmentLand environmentLand;
	private WorldMapSceneController worldmapSceneController { get { return WorldMapSceneController.instance; } }


	public void OnPointerClick(PointerEventData eventData)
	{
		worldmapSceneController.showBtnExplore(this.environmentLand);
	}
}

/*
 * Clears the world map's selection and hides its floating buttons whenever the background is
 * clicked.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class WorldMapTouchOnBackgroundHandler : MonoBehaviour, IPointerClickHandler
{
    private WorldMapSceneController worldmapSceneController
    {
        get { return WorldMapSceneController.instance; }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        worldmapSceneController.unSelectedGameObject();
    }
}

/*
 * Forwards pointer clicks on world-map objects to WorldMapSceneController.clickOn, playing a
 * button sound unless the object is named "Boundation" and a scale punch for layer 18.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ClickOnLandHandler : MonoBehaviour, IPointerClickHandler
{
    private WorldMapSceneController worldmapSceneController;

    // Use this for initialization
    void Start ()
    {
		// The controller is looked up once in Start and logged as an error if none is found.
		if(this.worldmapSceneController == null)
        {
            this.worldmapSceneController = GameObject.FindObjectOfType<WorldMapSceneController>();
			if(this.worldmapSceneController == null)
			{
				Debug.LogError("ClickOnUnitHandler - this.campaignSceneController == null.");
			}
        }
	}

    public void OnPointerClick(PointerEventData eventData)
    {
        if (!gameObject.name.Equals("Boundation"))
            SoundEffectController.spawn0(SoundType.Button, false);

        if (gameObject.layer == 18)
            GameUtils.punchScalePopup(this.gameObject);

        this.worldmapSceneController.clickOn(this.gameObject);
    }
}

/*
 * Picks a head, gate or tower sprite from HQUnlockAtlas based on which numeric range the assigned
 * unit id falls in.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Display head image of a unit.
/// </summary>
[RequireComponent(typeof(Image))]
[DisallowMultipleComponent]
public class UnitHeadImage : MonoBehaviour
{

    private Image unitHeadImage { get { return GetComponent<Image>(); } }

    public int unitId
    {
        set
        {

            // Ids below 1000 go to the atlas as they are, while larger ids are first reduced with
            // GameUtils.getUnitType. All bounds are exclusive, and an id that matches no range
            // leaves the current sprite in place.
            if (value < 1000)
            {
                unitHeadImage.sprite = HQUnlockAtlas.getHeadSprite(value);
            }
            else if (value > 1000 && value < 5000)
            {
                unitHeadImage.sprite = HQUnlockAtlas.getHeadSprite(GameUtils.getUnitType(value));
            }
            else if (value > 5000 && value < 6000)
            {
                unitHeadImage.sprite = HQUnlockAtlas.getGateSprite(GameUtils.getUnitType(value));
            }
            else if (value > 6000 && value < 7000)
            {
                unitHeadImage.sprite = HQUnlockAtlas.getTowerSprite(GameUtils.getUnitType(value));
            }

        }
    }
}

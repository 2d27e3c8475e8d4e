/*
 * Finds head, tower, gate and building sprites in a list by building a name from a number and
 * scanning for the first exact match. The static helpers reach the copy stored by AtlasController,
 * so they need hqUnlockAtlas to be set first, either by the load or in the inspector.
 */
using UnityEngine;
using System.Collections.Generic;

public class HQUnlockAtlas : MonoBehaviour
{
    private const string HEAD_FORMAT = "Head{0}";
    private const string TOWER_FOMAT = "Tower_{0}";
    private const string GATE_FOMAT = "Gate_{0}";

    public List<Sprite> sprites;
    /// <summary>
    /// Scratch name shared by the three numbered lookups; each call overwrites it before scanning.
    /// </summary>
    private string tempName = string.Empty;

    public Sprite getHead(int unitType)
    {
        // For example, unitType 3 gives "Head3", and a negative value gives "Head-3"; no matching
        // sprite returns null.
        tempName = string.Format(HEAD_FORMAT, unitType);

        for (int i = 0; i < sprites.Count; i++)
        {
            if (tempName.Equals(sprites[i].name))
            {
                return sprites[i];
            }
        }
        return null;
    }

    public Sprite getTower(int type)
    {
        // Here an underscore precedes the number: type 2 gives "Tower_2", and likewise "Gate_2"
        // below.
        tempName = string.Format(TOWER_FOMAT, type);
        for (int i = 0; i < sprites.Count; i++)
        {
            if (tempName.Equals(sprites[i].name))
            {
                return sprites[i];
            }
        }
        return null;
    }

    public Sprite getGate(int type)
    {
        tempName = string.Format(GATE_FOMAT, type);
        for (int i = 0; i < sprites.Count; i++)
        {
            if (tempName.Equals(sprites[i].name))
            {
                return sprites[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Matches the given name directly, so a null name throws when the loop runs.
    /// </summary>
    public Sprite getBuilding(string name)
    {
        for (int i = 0; i < sprites.Count; i++)
        {
            if (name.Equals(sprites[i].name))
            {
                return sprites[i];
            }
        }
        return null;
    }


    /// <summary>
    /// Goes through AtlasController.instance, which creates the controller if none exists yet.
    /// </summary>
    public static Sprite getHeadSprite(int unitType)
    {
        return AtlasController.instance.hqUnlockAtlas.getHead(unitType);        
    }

    public static Sprite getTowerSprite(int unitType)
    {        
        return AtlasController.instance.hqUnlockAtlas.getTower(unitType);
    }

    public static Sprite getGateSprite(int unitType)
    {
        return AtlasController.instance.hqUnlockAtlas.getGate(unitType);
    }

    public static Sprite getBuildingSprite(string name)
    {
        return AtlasController.instance.hqUnlockAtlas.getBuilding(name);
    }
}

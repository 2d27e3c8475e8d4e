/*
 * Setting buildingId writes a placed/capacity rune line into the required Text. The placed count
 * is the number of runes that SFSRune.Utils.filterRunes keeps for the building's rune class.
 */
using System;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Show the quantity of rune placed/maximum in Building
/// </summary>
[DisallowMultipleComponent]
[RequireComponent(typeof(Text))]
public class PlacedRuneBinder : MonoBehaviour
{
    public int buildingId
    {
        set
        {
            SFSBuilding sfsBuilding = SmartFoxConnection.getIns().userBuildings[value];
            // Only ARMORY maps to CASTLE runes; any other id counts ARCHERY runes.
            RuneClass runeClass = value == (int)BuildingId.ARMORY ? RuneClass.CASTLE : RuneClass.ARCHERY;
            Dictionary<string, SFSRune> placedRunes = SFSRune.Utils.filterRunes(SmartFoxConnection.getIns().userRunes, runeClass);
            string s = "{0}: <color={1}>{2}</color>/{3}";
            // The count turns red once it reaches capacity: with capacity 5, 4 placed gives white
            // and 5 gives red.
            string placedQuantityColor = placedRunes.Count < sfsBuilding.mBuilding.capacity ? "white" : "red";
            s = string.Format(s, new RunesPlacedLanguage().getText(), placedQuantityColor, placedRunes.Count, sfsBuilding.mBuilding.capacity);

            this.GetComponent<Text>().text = s;
        }
    }
}

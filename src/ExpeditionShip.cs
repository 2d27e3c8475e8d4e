/*
 * A Building subtype that adds no members of its own.
 */
using UnityEngine;


public class ExpeditionShip : Building {

}

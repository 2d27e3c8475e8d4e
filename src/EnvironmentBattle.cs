/*
 * Serializable pairing of a battle place with a battle condition, which defaults to None.
 */
using System;
using UnityEngine;

[Serializable]
public class EnvironmentBattle
{
	public BattlePlace place;
	public BattleCondition condition = BattleCondition.None;

}

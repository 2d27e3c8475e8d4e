/*
 * Exposes the battle version as an integer read from battle constants.
 */
using System;
using UnityEngine;

public class BattleVersion
{
	public static int BATTLE_VERSION
	{
		get
		{
			return BattleConstant.getInt("Game Battle Version");
		}
	}
}

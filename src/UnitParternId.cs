/*
 * Holds sixteen private counts: four unit kinds and their hero forms, once with the player prefix
 * and once with the o prefix, all starting at zero.
 */
using UnityEngine;

public class UnitParternId{
	private int playerInfantry;
	private int playerSupporter;
	private int playerSkirmisher;
	private int playerCavalry;
	private int playerHeroInfantry;
	private int playerHeroSupporter;
	private int playerHeroSkirmisher;
	private int playerHeroCavalry;
	private int oInfantry;
	private int oSupporter;
	private int oSkirmisher;
	private int oCavalry;
	private int oHeroInfantry;
	private int oHeroSupporter;
	private int oHeroSkirmisher;
	private int oHeroCavalry;
	public UnitParternId(){
	}
}

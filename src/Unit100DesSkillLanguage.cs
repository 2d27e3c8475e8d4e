/*
 * Returns a fixed one-sentence skill description in twelve languages. Unlike
 * Unit1100DesSkillLanguage, it reads no battle constants, so its texts never change at runtime.
 */
using UnityEngine;

public class Unit100DesSkillLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// The methods appear in a different order from the other adapters. Each one is an override, so
	/// the order has no effect on which text is returned.
	/// </summary>
	protected override string getSpanishText()
	{
		return "Causa un gran daño a un único objetivo";
	}

	protected override string getRussianText()
	{
		return "Наносит большой урон одной цели";
    }	
	
	protected override string getEnglishText()
	{
		return "Cause great damage to a single target";
    }

	protected override string getItalianText()
	{
		return "Causa grave danno ad un bersaglio specifico";
	}

	protected override string getChineseSimpleText()
	{
		return "对单个目标造成极大的伤害";
	}

	protected override string getChineseTradText()
	{
		return "對單個目標造成極大的傷害";
	}

	protected override string getJapaneseText()
	{
		return "1体の敵に大きなダメージを与える";
	}

	protected override string getGermanText()
	{
		return "Verursacht großen Schaden an einem einzigen Ziel ";
	}

	protected override string getFrenchText()
	{
		return "Cause de gros dégats sur une cible unique.";
	}

	protected override string getVietNamText()
	{
		return "Gây ra thiệt hại lớn cho một mục tiêu ";
    }

	protected override string getDutchText()
	{
		return "Veroorzaakt grote schade aan een enkel doelwit";
	}

	protected override string getTurkishText()
	{
		return "Tekli hedeflere büyük hasar verir";
	}
}

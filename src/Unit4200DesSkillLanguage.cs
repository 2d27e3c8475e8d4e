/*
 * Returns unit 4200's skill description, about an axe that hits enemies before reaching them, in
 * each supported language. Every override is a constant literal: no settings are read, no
 * formatting is applied, and the strings contain no placeholders.
 */
using UnityEngine;

public class Unit4200DesSkillLanguage : BaseLanguageAdapter {


	protected override string getSpanishText() {
		// The leading space in this literal is returned with it.
		return " ¿Qué es más seguro que herir a tus enemigos incluso antes de llegar a ellos? ¡Nada es mejor para eso que el hacha del centauro!";
	}
	protected override string getRussianText() {
		return "Хорошо, когда удаётся достать врага на расстоянии. Секира кентавра отлично справляется с этой задачей!";
	}
	protected override string getEnglishText() {
		return "What is safer then hitting enemies even before reaching them? Nothing can do it better than a Centaur's Axe";
	}
	protected override string getItalianText() {
		return "cos'è più sicuro di colpire i nemici prima di raggiungerli? Non c'è niente di meglio che l'Ascia di un Centauro";
	}
	protected override string getChineseSimpleText() {
		return "即使在到达敌人之前，什么更安全？\n没有什么可以比半人马座更好";
	}
	protected override string getChineseTradText() {
		// The \n splits both Chinese texts into two lines. This version also has a space right
		// after the break, which is kept in the output.
		return "即使在到達敵人之前，什麼更安全？\n 沒有什麼可以比半人馬座更好";
	}
	protected override string getJapaneseText() {
		return "ケンタウルスの誇る、敵に近づくことなく安全に攻撃をするスキルは、\n他の部隊の攻撃とは一線を画す";
	}
	protected override string getGermanText() {
		// The leading and trailing spaces are part of this German literal and are returned with
		// it.
		return " Was ist sicherer, als auf Feinde einzuschlagen, bevor man sie erreicht hat? Niemand kann es besser als die Axt des Zentauren ";
	}
	protected override string getFrenchText() {
		return "Qu'est-ce qui est plus sûr que de frapper des ennemis avant même de les atteindre ? Rien ne peut mieux le faire qu'une hache de Centaure !";
	}
	protected override string getVietNamText() {
		return "Điều gì là an toàn hơn khi đánh kẻ thù mà được đánh trước khi tiếp cận? Không có gì có thể làm tốt hơn cây rìu của Centaur";
	}
	protected override string getDutchText() {
		return "Wat is veiliger dan vijanden raken nog voordat ze hen bereiken? Niets kan het beter doen dan de bijl van een centaur.";
	}
	protected override string getTurkishText() {
		return "Düşmanlarına dokunmadan vurmaktan daha güvenli ne olabilir ki? Bunu Sentor'un Baltasından iyi hiçbir şey yapamaz.";
	}
}

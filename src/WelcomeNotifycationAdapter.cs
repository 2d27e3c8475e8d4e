using UnityEngine;

/// <summary>
/// Builds a localized info-type welcome notice that inserts the player's name into each of twelve
/// translated templates.
/// </summary>
public class WelcomeNotifycationAdapter : BaseNotificationAdapter {
    string userName;
	/// <summary>
	/// userName is stored once and read by every getter; a null name formats as an empty string in
	/// string.Format.
	/// </summary>
	public WelcomeNotifycationAdapter(string userName) {
        this.userName = userName;
	}

    /// <summary>
    /// For userName "Kai" this returns "Welcome Kai to RisingWarriors' Kingdom."
    /// </summary>
    protected override string getEnglishText() {
        return string.Format("Welcome {0} to RisingWarriors' Kingdom.",userName);
	}
    protected override string getVietNamText() {
        return string.Format("Chào mừng {0} đến với vương quốc Rising Warriors",userName);
    }
    protected override string getSpanishText() {
        return string.Format("Bienvenido {0} a RisingWarriors 'Kingdom.",userName);
    }
    protected override string getRussianText() {
        return string.Format("Добро пожаловать {0} в RisingWarriors' Kingdom.",userName);
    }
    protected override string getItalianText() {
        return string.Format("Benvenuto {0} nel Regno dei Guerrieri Nascenti.",userName);
    }
    protected override string getChineseSimpleText(){
        // Chinese templates put {0} directly after the greeting with no spaces, e.g.
        // "欢迎Kai到RisingWarriors'Kingdom。".
        return string.Format("欢迎{0}到RisingWarriors'Kingdom。",userName);
    }
    protected override string getChineseTradText(){
        return string.Format("歡迎{0}到RisingWarriors'Kingdom。",userName);
    }
    protected override string getJapaneseText(){
        // Japanese word order puts the name in the middle, followed by the honorific さん.
        return string.Format("ライジング・ウォリアーズ・キングダムに{0}さんを歓迎します",userName);
    }
    protected override string getGermanText(){
        return string.Format("Willkommen {0} im Königreich der Rising Warriors.",userName);
    }
    protected override string getFrenchText(){
        return string.Format("Bienvenue {0} dans le Royaume de RisingWarriors.",userName);
    }
    protected override string getDutchText(){
        return string.Format("Welkom {0} bij RisingWarriors 'Kingdom.",userName);
    }
    protected override string getTurkishText(){
        // The Turkish template places the name last, so the position of {0} differs per language.
        return string.Format("YükselenSavaşçılar'ın Krallığına hoşgeldin {0}.",userName);
    }
    public override NotifyController.NotifyType getNotificationType() {
        return NotifyController.NotifyType.info;
    }
}

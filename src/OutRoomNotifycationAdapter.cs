/*
 * Supplies a fixed "you have left this room" notice, tagged info, as translations for eleven
 * languages; languages without an override here are left to BaseNotificationAdapter.
 */
using UnityEngine;

public class OutRoomNotifycationAdapter : BaseNotificationAdapter {
	public OutRoomNotifycationAdapter() {
	}
    /// <summary>
    /// Returns a constant, so no state or constructor argument is needed.
    /// </summary>
    protected override string getEnglishText() {
        return "Oops! You have left this room!";
    }
    protected override string getSpanishText() {
        return "¡Ups! ¡Usted ha dejado esta habitación!";
    }
    protected override string getRussianText() {
        return "Ой! Вы вышли из этой комнаты!";
    }
    protected override string getItalianText() {
        return "Oops! Hai lasciato questa stanza!";
    }
    protected override string getChineseSimpleText(){
        return "哎呀！你已经离开了这个房间！";
    }
    protected override string getChineseTradText(){
        return "哎呀！你已經離開了這個房間！";
    }
    protected override string getJapaneseText(){
        return "おっと！あなたはすでにこの部屋を出ています！";
    }
    protected override string getGermanText(){
        return "Oops! Du hast diesen Raum verlassen!";
    }
    protected override string getFrenchText(){
        return "Oups ! Vous avez quitté cette pièce !";
    }
    protected override string getVietNamText(){
        return "Rất tiếc! Bạn đã rời phòng!";
    }
    protected override string getTurkishText(){
        return "Ayy! Bu yerden ayrıldın!";
    }
    /// <summary>
    /// Info type, unlike the warning type used by the wrong-input adapters.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType() {
        return NotifyController.NotifyType.info;
    }

}

/*
 * Welcomes a player who has joined a new clan by name. The constructor stores the nickname, and
 * each of twelve language getters inserts it as {0} into its own greeting on every call. The
 * result is an info notification.
 */
using UnityEngine;

public class ClanWelcomeNotificationAdapter : BaseNotificationAdapter {

	/// <summary>
	/// Used as format argument {0} in every language; it is printed verbatim, braces included, and
	/// null prints as nothing, which leaves a greeting such as "Hi , welcome…".
	/// </summary>
	private string nickname;

	public ClanWelcomeNotificationAdapter(string nickname) {
		this.nickname = nickname;
	}

	protected override string getEnglishText() {
					// For example, "Kai" yields "Hi Kai, welcome to new clan . It's time to fight
					// with clan master.".
					return string.Format("Hi {0}, welcome to new clan . It's time to fight with clan master.", nickname);
	}

	protected override string getSpanishText() {
					return string.Format("Hola {0}, bienvenido al nuevo clan. Es hora de luchar con el maestro del clan.", nickname);
	}

	protected override string getRussianText() {
					return string.Format("Привет {0}, добро пожаловать в новый клан. Время сразиться с хозяином клана.", nickname);
	}

	protected override string getItalianText() {
					return string.Format("Ciao {0}, benvenuto nel clan. è tempo di combattere con il clan master.", nickname);
	}

	protected override string getChineseSimpleText() {
					return string.Format("嗨{0}，欢迎来到新的氏族。现在是与部落主人战斗的时候了。", nickname);
	}

	protected override string getChineseTradText() {
					return string.Format("嗨{0}，歡迎來到新的氏族。現在是與部落主人戰鬥的時候了。", nickname);
	}

	protected override string getJapaneseText() {
					// The Japanese template adds an honorific after {0}, so the nickname should be
					// passed without one.
					return string.Format("こんにちは{0}さん、新しいクランへようこそ。素敵な仲間と共に戦いましょう。", nickname);
	}

	protected override string getGermanText() {
					return string.Format("Hi {0}, willkommen im neuen Clan. Es ist an der Zeit, sich mit dem Clanmeister in die Schlacht zu stürzen.", nickname);
	}

	protected override string getFrenchText() {
					return string.Format("Bonjour {0}, bienvenue dans le nouveau clan. Il est temps de se battre avec le maître du clan.", nickname);
	}

	protected override string getVietNamText() {
					// The Vietnamese greeting also takes the nickname as {0}, so every template
					// expects only the one argument.
					return string.Format("Chào {0}, đến với clan mới. Đã đến lúc chiến đấu với clan.", nickname);
	}

	protected override string getDutchText() {
					return string.Format("Hoi {0}, welkom bij nieuwe clan. Het is tijd om met clanmeester te vechten.", nickname);
	}

	protected override string getTurkishText() {
					return string.Format("Merhaba {0}, yeni klana hoş geldin. Klan ustası ile savaş zamanı.", nickname);
	}

	/// <summary>
	/// Info, because joining a clan is a status update and not a refusal.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.info;
	}
}

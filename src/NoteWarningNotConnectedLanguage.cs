/// <summary>
/// Supplies the localized warning that the game is not linked to a Google account, and that signing
/// in with Google Play from settings saves the game data. WarningNotConnectDialog.setData places
/// this text in its note2 label; every getter returns a fixed string and the class keeps no fields.
/// </summary>
public class NoteWarningNotConnectedLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Empty constructor: there is no state to set up, so a new instance per dialog costs nothing
	/// and returns the same text each time.
	/// </summary>
	public NoteWarningNotConnectedLanguage ()
	{
	}

	#region implemented abstract members of BaseLanguageAdapter

	/// <summary>
	/// There is no Spanish override here, so Spanish players get BaseLanguageAdapter's own result
	/// for this warning.
	/// </summary>
	protected override string getEnglishText ()
	{
		return "Your game hasn't been attached to a Google account. Please go back to the settings screen and sign in with Google Play to save your game data.";
	}

	protected override string getRussianText ()
	{
		// The two literals joined with + form one sentence; both are constants, so the compiler
		// folds them into a single string and the split only keeps the source line short.
		return "Вы не связали игру с учётной запись Google. Чтобы сохранить игру, перейдите на экран настроек и войдите в " +
		"Google Play.";                                                                
	}

	protected override string getItalianText ()
	{
		return "Questo gioco non è stato collegato ad un account Google. Si prega di ritornare alla schermata delle"
		+ " impostazioni e accedere con Google Play per salvare i dati del gioco.";
	}

	protected override string getChineseSimpleText ()
	{
		return "您的游戏尚未附加到Google帐户，请返回设置屏幕，并使用Google Play登录以保存游戏数据。";
	}

	protected override string getChineseTradText ()
	{
		return "您的遊戲尚未附加到Google帳戶，請返回設置屏幕，並使用Google Play登錄以保存遊戲數據。";
	}

	protected override string getJapaneseText ()
	{
		return "あなたのGoogleアカウントはまだ接続されていません。設定画面に戻り、Google Playアカウントでログインし、ゲームデータを保存しましょう";
	}

	protected override string getGermanText ()
	{
		return "Dein Spiel wurde noch mit keinem Google-Konto verknüpft. Bitte zurück zum Einstellungsbildschirm gehen" +
		" und sich mit Google Play anmelden, um Deine Spieldaten zu speichern.";
	}

	protected override string getFrenchText ()
	{
		return "Votre jeu n'a pas été connecté à un compte Google. Veuillez retourner à l'écran des paramètres" +
		" et vous connecter avec Google Play pour sauvegarder vos données de jeu.";
	}

	protected override string getVietNamText ()
	{
		return "Làng của bạn chưa được kết nối với tài khoản Google.Vui lòng quay lại màn hình cài đặt" +
		" và đang nhập Google Play để lưu dữ liệu ";
	}

	protected override string getDutchText ()
	{
		return "Jouw spel is niet verbonden met een Google account. Ga terug naar de opties" +
		" en log in met Google play om je spel op te slaan.";
	}

	protected override string getTurkishText ()
	{
		return "Oyunun bir Google hesabına bağlanmadı. Lütfen ayarlar ekranına git" +
		" ve oyun verilerini kaydetmek için Google Play ile giriş yap.";
	}
	#endregion
}

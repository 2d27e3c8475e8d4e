/// <summary>
/// Localized warning asking whether to load another account's kingdom. It names that kingdom and
/// its castle level and warns that current progress will be lost. The constructor captures both
/// values, and each override formats them with {0} for the name and {1} for the level.
/// PlayWithGameServiceDialogAdapter builds it from the nickname and castle level it was given, and
/// its getNote returns the result.
/// </summary>
public class NoteLoginWithOtherGameServiceLanguage: BaseLanguageAdapter
{
		private string name;
		/// <summary>
		/// The level is an int formatted by string.Format with the current culture's default number
		/// format.
		/// </summary>
		private int level;

		public NoteLoginWithOtherGameServiceLanguage (string name,int level)
		{
				this.name = name;
				this.level = level;

		}

		protected override string getEnglishText ()
		{
				// Example: the name Rook and level 7 give Do you want to load Rook 's kingdom with
				// Castle level 7 ? followed by the warning.
				return string.Format ("Do you want to load {0} 's kingdom with Castle level {1} ? Warning: progress in the current game will be lost !", name, level);
		}

		protected override string getSpanishText ()
		{
				return string.Format ("¿Quieres largar el reino de {0} con Castillo de nivel {1}? Advertencia: ¡Se perderá el progreso del juego actual!", name, level);
		}

		protected override string getRussianText ()
		{
				return string.Format ("Хотите загрузить королевство {0} с Замком Уровня {1}? Внимание: прогресс в текущей игре будет потерян!", name, level);
		}

		protected override string getItalianText ()
		{
				return string.Format ("Vuoi caricare il regno di {0} con il livell {1} del Castello? Attenzione: i progressi della partita corrente saranno persi!", name, level);
		}

		protected override string getChineseSimpleText ()
		{
				// The Chinese and Japanese texts place {1} before {0}; string.Format fills
				// placeholders by index, so the level still goes where {1} stands even though the
				// arguments stay in the same order.
				return string.Format ("你要加载城堡级别{1}的{0}王国吗？ 警告：将会丢失目前的游戏进度！", name, level);
		}

		protected override string getChineseTradText ()
		{
				return string.Format ("你要加載城堡級別{1}的{0}王國嗎？警告：將會丟失目前的遊戲進度！", name, level);
		}

		protected override string getJapaneseText ()
		{
				return string.Format ("城塞レベル{1}nの{0}の王国を読み込みますか？警告：現在のゲームデータが上書きされてしまいます！", name, level);
		}

		protected override string getGermanText ()
		{
				return string.Format ("Möchtest Du {0} Königreich mit Schloss Level {1} laden? Achtung: Fortschritt im aktuellen Spiel geht verloren!", name, level);
		}

		protected override string getFrenchText ()
		{
				return string.Format ("Voulez-vous charger le royaume {0} avec Château niveau {1} ? Attention : les progrès dans la partie en cours seront perdus !", name, level);
		}

		protected override string getVietNamText ()
		{
				return string.Format ("Bạn có muốn đổi tài khoản {0} với lâu đài level {1} ? Cảnh báo: Nâng cấp trong tài khoản hiện tại sẽ bị mất!", name, level);
		}

		protected override string getDutchText ()
		{
				return string.Format ("Wil je {0} koningkrijk laden met kasteel level {1}? Pas op: Je huidige voortgang van het spel gaat verloren!", name, level);
		}

		protected override string getTurkishText ()
		{
				// Turkish also puts the level first, relying on indexed placeholders in the same
				// way.
				return string.Format ("{1} seviye Kalesi olan {0} nın krallığını yüklemek ister misin ? Uyarı: Şimdiki oyunda olan ilerleme kaybolacak ! ", name, level);
		}


}

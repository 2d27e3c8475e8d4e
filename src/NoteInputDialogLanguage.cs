/*
 * Localized instruction telling the player what text to type; string.Format inserts the required
 * text at {0}. The key comes from the constructor: ConfirmResetAccountDialogAdapter passes the
 * player tag, and PlayWithGameServiceDialogAdapter passes its confirm string. Each of those
 * adapters compares the typed text against that same value in onOkButton, so the note and the
 * check always agree.
 */
using UnityEngine;

public class NoteInputDialogLanguage: BaseLanguageAdapter
{
		/// <summary>
		/// The key is a format argument, not the format string, so braces inside it are printed as
		/// they are.
		/// </summary>
		private string key;

		public NoteInputDialogLanguage (string key)
		{
				this.key = key;
		}

		protected override string getEnglishText ()
		{
				// Example: with the key ABC, the English text reads Please type in "ABC" and press
				// the Okay button, with the key between escaped quotes.
				return string.Format ("Please type in \"{0}\" and  press the Okay button to complete the action", key);
		}

		protected override string getSpanishText ()
		{
				return string.Format ("Por favor escriba \"{0}\" y presione el botón de Ok para completar la acción", key);
		}

		protected override string getRussianText ()
		{
				return string.Format ("Для завершения действия наберите \"{0}\" и нажмите кнопку \"OK\"", key);
		}

		protected override string getItalianText ()
		{
				return string.Format ("Ti preghiamo di scrivere \"{0}\"  e premere il pulsante OK per completare l'azione", key);
		}

		protected override string getChineseSimpleText ()
		{
				return string.Format ("请输入\"{0}\"，然后按“确定”按钮完成操作", key);
		}

		protected override string getChineseTradText ()
		{
				return string.Format ("請輸入\"{0}\"，然後按“確定”按鈕完成操作", key);
		}

		protected override string getJapaneseText ()
		{
				// The Japanese text wraps the key in square brackets instead of quotes.
				return string.Format ("[{0}]と入力して、OKボタンを押すと、アクションが実行されます", key);
		}

		protected override string getGermanText ()
		{
				return string.Format ("Bitte   \"{0}\" eingeben und auf OK klicken, um die Aktion durchzuführen", key);
		}

		protected override string getFrenchText ()
		{
				return string.Format ("Veuillez écrire \"{0}\" et appuyer sur le bouton OK pour terminer l'action.", key);
		}

		protected override string getVietNamText ()
		{
				return string.Format ("Vui lòng nhập \"{0}\" và nhấn OK để hoàn thành tác vụ", key);
		}

		protected override string getDutchText ()
		{
				return string.Format ("Type alsjeblieft \"{0}\" en druk op de OK knop om de actioe te voltooien", key);
		}

		protected override string getTurkishText ()
		{
				return string.Format ("Eylemi tamamlamak için lütfen \"{0}\" yazın ve Tamam'a basın", key);
		}



}

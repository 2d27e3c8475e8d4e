/*
 * Localized question asking whether to reset the account. Each override returns one fixed string
 * for its language, and callers read it through getText. The sentences contain no placeholders, so
 * the wording is edited per language in the matching override.
 */
using UnityEngine;

public class NoteConfirmResetAccountLanguage :BaseLanguageAdapter
{
		protected override string getEnglishText ()
		{
				return "Do you want to reset your account ?";
		}

		protected override string getSpanishText ()
		{
				return "¿Quieres reiniciar tu cuenta?";
		}

		protected override string getRussianText ()
		{
				return "Вы хотите сбросит ваш аккаунт?";
		}

		protected override string getItalianText ()
		{
				return "Vuoi resettare l'account?";
		}

		protected override string getChineseSimpleText ()
		{
				// The two Chinese variants differ only in character forms and are kept in step.
				return "要重设帐户吗？";
		}

		protected override string getChineseTradText ()
		{
				return "要重設帳戶嗎？";
		}

		protected override string getJapaneseText ()
		{
				return "アカウントをリセットしますか？";
		}

		protected override string getGermanText ()
		{
				return "Möchtest Du das Konto zurückstellen?";
		}

		protected override string getFrenchText ()
		{
				return "Voulez-vous réinitialiser votre compte ?";
		}

		protected override string getVietNamText ()
		{
				return "Bạn có muốn reset lại tài khoản ?";
		}

		protected override string getDutchText ()
		{
				return "Wil je je account resetten?";
		}


}

/*
 * Supplies localized UI strings for the invitation, reward, chest, loading and news screens, with
 * one small BaseLanguageAdapter subclass per label. Each subclass overrides protected per-language
 * getters that return a fixed string. Callers create an adapter and read its text through
 * getText(), as NewsDialog does in Awake for its button, title and content. InvitationNoteLanguage
 * is the exception among the constant adapters: it formats a diamond count and a level into every
 * language's sentence. NewsContentLanguage and NewsDialog both read object "1" from
 * RuntimeCenterData.NOTIFICATION, one for the body text and the other for an optional link.
 * LanguageItem is a clickable list entry that offers a confirmed language switch when its language
 * differs from RuntimeCenterData.language, then destroys the dialog that holds it.
 */
using UnityEngine;

/// <summary>
/// Prompt text for entering a friend's invitation code, given as a constant string in twelve
/// languages: English, Spanish, Russian, Italian, simplified and traditional Chinese, Japanese,
/// German, French, Vietnamese, Dutch and Turkish.
/// </summary>
public class EnterYourFriendInvitationCode : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Enter your friend's invitation code";
    }

    protected override string getSpanishText()
    {
        return "Introduzca el código de invitación de su amigo";
    }

    protected override string getRussianText()
    {
        return "Введите код приглашения вашего друга";
    }

    protected override string getItalianText()
    {
        return "Immettere il codice di invito di un amico";
    }

    protected override string getChineseSimpleText()
    {
        return "输入您朋友的邀请代码";
    }

    protected override string getChineseTradText()
    {
        // The simplified and traditional Chinese values are separate overrides, so either one can
        // be edited without touching the other.
        return "輸入您朋友的邀請代碼";

    }

    protected override string getJapaneseText()
    {
        return "あなたの友人の招待コードを入力してください。";

    }

    protected override string getGermanText()
    {
        return "Geben Sie Ihrem Freund Einladungscode";

    }

    protected override string getFrenchText()
    {
        return "Entrez le code d’invitation de votre ami";

    }

    protected override string getVietNamText()
    {
        return "Nhập mã lời mời của bạn bè";
    }

    protected override string getDutchText()
    {
        return "Voer de uitnodigingscode van je vriend in";
    }

    protected override string getTurkishText()
    {
        return "Arkadaşınızın davet kodu girin";
    }
}
/// <summary>
/// Label for the player's own invitation code. Every language's value ends in a colon, so anything
/// placed after it reads as the value of the label.
/// </summary>
public class InvitationCodeLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Your invitation code:";
    }

    protected override string getSpanishText()
    {
        return "Tu código de invitación:";
    }

    protected override string getRussianText()
    {
        return "Ваш код приглашения:";
    }

    protected override string getItalianText()
    {
        return "Il tuo codice invito:";
    }

    protected override string getChineseSimpleText()
    {
        return "您的邀请代码:";
    }

    protected override string getChineseTradText()
    {
        return "您的邀請代碼:";

    }

    protected override string getJapaneseText()
    {
        return "招待コード:";

    }

    protected override string getGermanText()
    {
        return "Ihre Einladungs-Code:";

    }

    protected override string getFrenchText()
    {
        return "Votre code d’invitation:";

    }

    protected override string getVietNamText()
    {
        return "Mã lời mời của bạn:";
    }

    protected override string getDutchText()
    {
        return "Uw uitnodiging wetboek:";
    }

    protected override string getTurkishText()
    {
        return "Senin davet kodu:";
    }
}
/// <summary>
/// Explanatory note about invitation rewards. Unlike the constant adapters, it is built with two
/// numbers, and every language's format string places them as {0} for the diamond count and {1} for
/// the level.
/// </summary>
public class InvitationNoteLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Diamond count substituted for {0}. It is stored exactly as given with no range check, so
    /// zero or a negative number prints unchanged.
    /// </summary>
    private int diamond;
    /// <summary>
    /// Level substituted for {1}. Like the diamond count, it is stored without any check.
    /// </summary>
    private int level;

    /// <summary>
    /// Both values are fixed at construction, so showing different numbers needs a new instance.
    /// </summary>
    public InvitationNoteLanguage(int diamond, int level)
    {
        this.diamond = diamond;
        this.level = level;

    }

    protected override string getEnglishText()
    {
        // With diamond 50 and level 10, the result contains "Get 50 Diamonds for each friend" and
        // "reach level 10.", followed by a line break before the final sentence. The escaped
        // quotes put literal double quotes around the code label.
        return string.Format(
            "Get {0} Diamonds for each friend that you invite to play Rising Warriors." +
            " Your friend must redeem \"Your Invitation Code\" at the same time they reach level {1}. " +
            "\nYou and your friend will receive Reward.", diamond, level);
    }

    protected override string getSpanishText()
    {
        // The + pieces join into one format string before string.Format runs, so {1} in a middle
        // piece still binds to level. Note that the split leaves a space right after the opening
        // quote.
        return string.Format("Conseguir {0} diamantes por cada amigo que invitas a jugar a guerreros de levantamiento. " +
               "Tu amigo debe redimir \" " +
               "tu código de invitación\" al mismo tiempo llegar a nivel {1}.\n" +
               "Tú y tu amigo recibirá recompensa.", diamond, level);
    }

    protected override string getRussianText()
    {
        // The last piece starts with a newline followed by two tab characters, so the final
        // sentence begins on a new line after two tabs.
        return string.Format("Получите {0} алмазов для каждого друга, которого вы пригласите играть рост воинов. " +
               "Ваш друг должен выкупить \"Ваш код приглашения\" в то же время, когда они достигают уровня {1}." +
               "\n\t\t Вы и ваш друг получит награду.", diamond, level);
    }

    protected override string getItalianText()
    {
        // The whole sentence is a single literal holding both placeholders. Any literal brace
        // added to this text must be doubled as {{ or }}, otherwise string.Format throws a
        // FormatException.
        return string.Format("Ottenere {0} diamanti per ogni amico che inviti a giocare Rising Warriors. Il tuo amico deve riscattare \" del codice di invito\" allo stesso tempo che raggiungono il livello {1}. \nTu e il tuo amico riceverà la ricompensa.", diamond, level);
    }

    protected override string getChineseSimpleText()
    {
        // The placeholders keep the English order, diamonds first and level second. Because
        // string.Format binds arguments by index, a translation needing another order can move {0}
        // and {1} freely without changing the argument list.
        return string.Format("给每个你邀请的朋友打{0}颗钻石。" +
               "你的朋友必须赎回 \"你的邀请码\", " +
               "同时他们达到{1}级。" +
               "\n你和你的朋友会得到奖赏的。.", diamond, level);
    }

    protected override string getChineseTradText()
    {
        // The sentence structure mirrors the simplified Chinese override, with the same
        // placeholder positions.
        return string.Format("給每個你邀請的朋友打{0}顆鑽石。" +
               "你的朋友必須贖回 \"你的邀請碼\", " +
               "同時他們達到{1}級。" +
               "\n你和你的朋友會得到獎賞的。", diamond, level);

    }

    protected override string getJapaneseText()
    {
        // The number {0} ends one piece and the next piece opens with a space, so the output has a
        // space between the count and the following word.
        return string.Format("ライジング戦士をプレイに招待する各友人のため {0}" +
               " ダイヤモンドを取得します。あなたの友人は、" +
               "レベル {1} に達すると同時に「\"あなたの招待コード」「を交換する必要があります。" +
               "\nあなたとあなたの友人は、報酬を受け取るでしょう。", diamond, level);
    }

    protected override string getGermanText()
    {
        // The two arguments are passed in the same order as in every other override, so only the
        // placeholder positions inside the text differ between languages.
        return string.Format("Erhalten Sie {0} Diamanten für jeden Freund, der Sie zum Rising Krieger spielen einladen. Dein Freund muss \" Ihre Einladungs-Code\" zur gleichen Zeit erreichen sie Stufe {1} einlösen. \nSie und Ihr Freund erhält die Belohnung.", diamond, level);

    }

    protected override string getFrenchText()
    {
        // This text has no space between the verb and the opening quote, so the quoted label
        // follows the verb directly.
        return string.Format("Obtenez {0} diamants pour chaque ami que vous invitez à jouer les guerriers en hausse. Votre ami doit racheter\"votre Invitation Code\" en même temps qu’ils atteignent le niveau {1}.\n Vous et votre ami recevra la récompense..", diamond, level);

    }

    protected override string getVietNamText()
    {
        // Like the Russian text, this puts a newline plus two tabs before the last sentence. The
        // middle piece also holds two spaces before the quote.
        return string.Format("Nhận được {0} viên kim cương cho mỗi người bạn mà bạn mời đến chơi Rising Warriors. " +
               "Bạn bè phải nhập  \" mã lời mời của bạn\" cùng một lúc họ đạt đến cấp {1}." +
               "\n\t\t Bạn và bạn của bạn sẽ nhận được phần thưởng.", diamond, level);
    }

    protected override string getDutchText()
    {
        // Both placeholders appear inside a single literal, so the brace-doubling rule noted for
        // the Italian text applies here too.
        return string.Format("Krijg {0} diamanten voor elke vriend die je uitnodigt bij stijgende Warriors spelen. Uw vriend moet inwisselen \" uw uitnodigingscode\" op hetzelfde moment die ze niveau {1} bereiken. \nU en uw vriend ontvangt een beloning.", diamond, level);
    }

    protected override string getTurkishText()
    {
        // {0} appears mid-sentence and {1} near the end. As in the Russian and Vietnamese texts,
        // the newline is followed by two tabs.
        return string.Format("Yükselen savaşçılar oynamaya davet her arkadaşınız için {0} elmasları alalım. Arkadaşın \" Your davet kodu\" onlar uzanmak yüzey {1} aynı zamanda kurtarmak gerekir. \n\t\tSen ve arkadaşın ödül alacaksınız.", diamond, level);
    }
}
/// <summary>
/// Short reward caption with one constant string per language.
/// </summary>
public class InvitationRewardTabLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Rewards";
    }

    protected override string getSpanishText()
    {
        return "Rewards";
    }

    protected override string getRussianText()
    {
        return "Награды";
    }

    protected override string getItalianText()
    {
        return "Ricompense";
    }

    protected override string getChineseSimpleText()
    {
        return "奖励";
    }

    protected override string getChineseTradText()
    {
        return "獎勵";

    }

    protected override string getJapaneseText()
    {
        return "報酬";

    }

    protected override string getGermanText()
    {
        return "Belohnungen";

    }

    protected override string getFrenchText()
    {
        return "Récompenses";

    }

    protected override string getVietNamText()
    {
        return "Phần thưởng";
    }

    protected override string getDutchText()
    {
        return "Beloningen";
    }

    protected override string getTurkishText()
    {
        return "Ödül";
    }
}
/// <summary>
/// Heading text for the list of rewards earned by sending an invitation code, one constant per
/// language.
/// </summary>
public class InvitationRewardTitleLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Rewards list from sending your invitation code";
    }

    protected override string getSpanishText()
    {
        return "Lista de recompensas de enviar tu código de invitación";
    }

    protected override string getRussianText()
    {
        return "Список наград от отправки кода приглашения";
    }

    protected override string getItalianText()
    {
        return "Lista di premi di inviare il tuo codice invito";
    }

    protected override string getChineseSimpleText()
    {
        return "来自发送邀请代码的奖励列表";
    }

    protected override string getChineseTradText()
    {
        return "來自發送邀請代碼的獎勵清單";

    }

    protected override string getJapaneseText()
    {
        return "招待コードを送信するから報酬一覧";

    }

    protected override string getGermanText()
    {
        return "Belohnungen Liste senden Ihre Einladungs-code";

    }

    protected override string getFrenchText()
    {
        return "Liste de récompenses d’envoyer votre code d’invitation";

    }
    protected override string getVietNamText()
    {
        return "Danh sách phần thưởng khi gửi mã lời mời của bạn";
    }

    protected override string getDutchText()
    {
        return "Lijst van de beloningen van het verzenden van uw uitnodigingscode";
    }

    protected override string getTurkishText()
    {
        return "Senin davet şifre göndermesini ödüller listesi";
    }
}
/// <summary>
/// One-word invitation caption. Several languages return it starting with a lowercase letter.
/// </summary>
public class InvitationTabLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Invitation";
    }

    protected override string getSpanishText()
    {
        return "invitación";
    }

    protected override string getRussianText()
    {
        return "приглашение";
    }

    protected override string getItalianText()
    {
        return "invito";
    }

    protected override string getChineseSimpleText()
    {
        return "邀请";
    }

    protected override string getChineseTradText()
    {
        return "邀請";

    }

    protected override string getJapaneseText()
    {
        return "招待状";

    }

    protected override string getGermanText()
    {
        return "Einladung";

    }

    protected override string getFrenchText()
    {
        return "invitation";

    }
    protected override string getVietNamText()
    {
        return "Lời mời";
    }

    protected override string getDutchText()
    {
        return "uitnodiging";
    }

    protected override string getTurkishText()
    {
        return "Davet";
    }
}
/// <summary>
/// Headline inviting friends in exchange for rewards, one constant per language.
/// </summary>
public class InvitationTitleLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Invite Friends and Get Rewards";
    }

    protected override string getSpanishText()
    {
        return "Invitar a amigos y consigue recompensas";
    }

    protected override string getRussianText()
    {
        return "Пригласите друзей и получите награды";
    }

    protected override string getItalianText()
    {
        return "Invita i tuoi amici e ottenere ricompense";
    }

    protected override string getChineseSimpleText()
    {
        return "邀请朋友并获得奖励";
    }

    protected override string getChineseTradText()
    {
        return "邀請朋友並獲得獎勵";

    }

    protected override string getJapaneseText()
    {
        return "招待友人と取得報酬";

    }

    protected override string getGermanText()
    {
        return "Freunde einladen und Prämien erhalten";

    }

    protected override string getFrenchText()
    {
        return "Inviter des amis et des récompenses de Get";

    }
    protected override string getVietNamText()
    {
        return "Mời bạn bè và nhận phần thưởng";
    }

    protected override string getDutchText()
    {
        return "Vrienden uitnodigen en krijg beloningen";
    }

    protected override string getTurkishText()
    {
        return "Davet arkadaş ve Get Ödülleri";
    }
}
/// <summary>
/// Caption for an accept action. The blank lines inside the methods do not affect the returned
/// values.
/// </summary>
public class AcceptLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {

        return "Accept";

    }

    protected override string getSpanishText()

    {

        return "Aceptar";

    }



    protected override string getRussianText()

    {

        return "Принять";

    }

    protected override string getItalianText()
    {

        return "Accetta";

    }

    protected override string getChineseSimpleText()

    {

        return "接受";

    }

    protected override string getChineseTradText()

    {

        // Returns the same text as the simplified Chinese override, but the two remain separate so
        // each can change independently.
        return "接受";



    }



    protected override string getJapaneseText()

    {

        return "決定";



    }



    protected override string getGermanText()

    {

        return "Akzeptieren";



    }



    protected override string getFrenchText()

    {

        return "Accepter";



    }
    protected override string getVietNamText()

    {

        return "Chấp nhận";
    }

    protected override string getDutchText()

    {

        return "Aanvaarden";
    }

    protected override string getTurkishText()

    {

        return "Onayla";
    }
}
/// <summary>
/// Caption for a cancel action, one constant per language.
/// </summary>
public class CancelLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {

        return "Cancel";

    }

    protected override string getSpanishText()

    {

        return "Cancelar";

    }



    protected override string getRussianText()

    {

        return "Отменить";

    }

    protected override string getItalianText()
    {

        return "Cancella";

    }

    protected override string getChineseSimpleText()

    {

        return "取消";

    }

    protected override string getChineseTradText()

    {

        return "取消";



    }



    protected override string getJapaneseText()

    {

        return "キャンセル";



    }



    protected override string getGermanText()

    {

        return "Abbrechen";



    }



    protected override string getFrenchText()

    {

        return "Annuler";



    }
    protected override string getVietNamText()

    {

        return "Hủy";
    }

    protected override string getDutchText()

    {

        return "Annuleer";
    }

    protected override string getTurkishText()

    {

        return "İptal";
    }
}
/// <summary>
/// Caption for claiming a reward, one constant per language.
/// </summary>
public class ClaimLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()

    {

        return "Claim";

    }

    protected override string getSpanishText()

    {

        return "Reclamar";

    }



    protected override string getRussianText()

    {

        return "Взять";

    }

    protected override string getItalianText()
    {

        return "Richiedi";

    }

    protected override string getChineseSimpleText()

    {

        return "认领";

    }

    protected override string getChineseTradText()

    {

        return "認領";



    }



    protected override string getJapaneseText()

    {

        return "手に入れる";



    }



    protected override string getGermanText()

    {

        return "Anspruch";



    }



    protected override string getFrenchText()

    {

        return "Réclamer";



    }
    protected override string getVietNamText()

    {

        return "Nhận";
    }

    protected override string getDutchText()

    {

        // Returns the same word as the English override.
        return "Claim";
    }

    protected override string getTurkishText()

    {

        return "Ödülü al";
    }
}
/// <summary>
/// List entry for one selectable language in LanguageDialog. setLanguaDialog and setListener both
/// need to run before the entry is clicked.
/// </summary>
public class LanguageItem : MonoBehaviour
{
    /// <summary>
    /// Label that shows the language's display name, written by setListener.
    /// </summary>
    public UnityEngine.UI.Text text;
    public UnityEngine.UI.Button button;
    /// <summary>
    /// The dialog holding this entry, which is destroyed on every click. If it was never assigned
    /// through setLanguaDialog, onClick throws when it reads its gameObject.
    /// </summary>
    private LanguageDialog languageDialog;
    /// <summary>
    /// The language this entry stands for. It keeps SystemLanguage's default value until
    /// setListener runs, and onClick compares this value against the active language.
    /// </summary>
    private SystemLanguage language;
    /// <summary>
    /// Stores the owning dialog so that onClick can close it. It only assigns the field and has no
    /// other effect.
    /// </summary>
    public void setLanguaDialog(LanguageDialog languageDialog)
    {
        this.languageDialog = languageDialog;
    }
    /// <summary>
    /// Records the language and writes the display name from TranslateLanguage.getText into the
    /// label, so the shown name and the language acted on always come from the same value.
    /// </summary>
    public void setListener(SystemLanguage language)
    {
        this.language = language;
        this.text.text = TranslateLanguage.getText(language);
    }

    public void onClick()
    {
        // Clicking the language that is already active skips confirmation. Only a different
        // language builds a ConfirmChangeLanguage and shows it in a two-button dialog parented to
        // the overlay canvas from OverlayCanvasController.getIns().
        if (RuntimeCenterData.language != this.language)
        {
            ConfirmChangeLanguage confirmChangeLanguage = new ConfirmChangeLanguage(language);
            TwoButtonDialog.static_Show(confirmChangeLanguage, OverlayCanvasController.getIns().transform);      
        }
        // Runs in both branches, so the language list closes whether or not a change was offered.
        // The confirmation is parented to the overlay canvas rather than under this dialog, so
        // destroying this dialog leaves it in place.
        Destroy(this.languageDialog.gameObject);
    }
}


/// <summary>
/// Caption shown while content loads, one constant per language.
/// </summary>
public class LoadingLanguge : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Loading";
    }
    protected override string getSpanishText()
    {
        return "Cargando";
    }
    protected override string getRussianText()
    {
        return "Загрузка";
    }

    protected override string getItalianText()
    {
        return "Caricamento";
    }

    protected override string getChineseSimpleText()
    {
        return "载入中";
    }

    protected override string getChineseTradText()
    {
        return "載入中";
    }

    protected override string getJapaneseText()
    {
        return "読み込み中";
    }

    protected override string getGermanText()
    {
        return "Wird geladen";
    }

    protected override string getFrenchText()
    {
        return "Chargement";
    }
    protected override string getVietNamText()
    {
        return "Đang tải";
    }

    protected override string getDutchText()
    {
        return "Laden";
    }

    protected override string getTurkishText()
    {
        return "Yükleniyor";
    }
}

/// <summary>
/// Progress caption, one constant per language.
/// </summary>
public class ProgressLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Progress";
    }
    protected override string getSpanishText()
    {
        return "Progreso";
    }
    protected override string getRussianText()
    {
        return "Прогресс";
    }

    protected override string getItalianText()
    {
        return "Progressi";
    }

    protected override string getChineseSimpleText()
    {
        return "进展";
    }

    protected override string getChineseTradText()
    {
        return "進展";
    }

    protected override string getJapaneseText()
    {
        return "進度";
    }

    protected override string getGermanText()
    {
        return "Fortschritt";
    }

    protected override string getFrenchText()
    {
        return "Progression";
    }
    protected override string getVietNamText()
    {
        return "Tiến độ";
    }

    protected override string getDutchText()
    {
        return "Voortgang";
    }
    protected override string getTurkishText()
    {
        return "İlerleme";
    }
}

/// <summary>
/// Singular reward caption, one constant per language.
/// </summary>
public class RewardLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Reward";
    }
    protected override string getSpanishText()
    {
        return "Recompensa";
    }
    protected override string getRussianText()
    {
        return "Награда";
    }

    protected override string getItalianText()
    {
        return "Ricompensa";
    }

    protected override string getChineseSimpleText()
    {
        return "奖励";
    }

    protected override string getChineseTradText()
    {
        return "獎勵";
    }

    protected override string getJapaneseText()
    {
        return "報酬";
    }

    protected override string getGermanText()
    {
        return "Belohnung";
    }

    protected override string getFrenchText()
    {
        return "Récompense";
    }
    protected override string getVietNamText()
    {
        return "Phần thưởng";
    }

    protected override string getDutchText()
    {
        return "Beloning";
    }
    protected override string getTurkishText()
    {
        return "Ödül";
    }
}

/// <summary>
/// Caption for a scouting action. The Italian override returns the same word as English.
/// </summary>
public class ScoutLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Scout";
    }
    protected override string getSpanishText()
    {
        return "Explorar";
    }
    protected override string getRussianText()
    {
        return "Разведать";
    }

    protected override string getItalianText()
    {
        return "Scout";
    }

    protected override string getChineseSimpleText()
    {
        return "侦察";
    }

    protected override string getChineseTradText()
    {
        return "偵察";
    }

    protected override string getJapaneseText()
    {
        return "偵察する";
    }

    protected override string getGermanText()
    {
        return "Erkunden";
    }

    protected override string getFrenchText()
    {
        return "Éclaireur";
    }
    protected override string getVietNamText()
    {
        return "Do Thám";
    }

    protected override string getDutchText()
    {
        return "Verken";
    }
    protected override string getTurkishText()
    {
        return "Göz at";
    }
}
/// <summary>
/// Body text for the news dialog. Unlike the other adapters, its text comes from runtime
/// notification data instead of a constant.
/// </summary>
public class NewsContentLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Cached once in the constructor, so the text reflects RuntimeCenterData.NOTIFICATION as it
    /// was then. Later changes to that data are not seen by this instance.
    /// </summary>
    Sfs2X.Entities.Data.ISFSObject data;
    public NewsContentLanguage()
    {
        // Key "1" selects the nested object that holds the news. NewsDialog reads the same key to
        // get the link.
        data = RuntimeCenterData.NOTIFICATION.GetSFSObject("1");
    }


    protected override string getEnglishText()
    {
        // SystemLanguage.English.ToString() gives "English", which ToLower turns into "english",
        // the key read here. This class overrides only the English getter.
        return data.GetUtfString(SystemLanguage.English.ToString().ToLower());
    }
}
/// <summary>
/// Fixed news title. Only the English getter is overridden, and it returns a constant.
/// </summary>
public class NewsTitleLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "The King Authur's Statement";
    }
}
/// <summary>
/// Caption for the news dialog's submit button. Only the English getter is overridden.
/// </summary>
public class SubmitTextLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "OK";
    }
}

/// <summary>
/// Dialog that shows a news notification and, when the notification carries a link, opens it when
/// the button is clicked.
/// </summary>
public class NewsDialog : BaseDialog
{
    /// <summary>
    /// Caption Text of the submit button, set once in Awake.
    /// </summary>
    public UnityEngine.UI.Text text_btnSubmit;
    /// <summary>
    /// Title Text, filled from NewsTitleLanguage in Awake.
    /// </summary>
    public UnityEngine.UI.Text text_Title;
    /// <summary>
    /// Body Text, filled from NewsContentLanguage, which reads the notification data itself.
    /// </summary>
    public UnityEngine.UI.Text text_Content;

    /// <summary>
    /// The same notification object that NewsContentLanguage reads, kept here only to get the link.
    /// </summary>
    Sfs2X.Entities.Data.ISFSObject data;
    /// <summary>
    /// Target URL. When it is null or empty, the button just closes the dialog.
    /// </summary>
    string link;
    // Use this for initialization
    private void Awake()
    {
        // Labels are filled in Awake, so they hold their translated values as soon as the dialog
        // is instantiated, before its first frame.
        text_btnSubmit.text = new SubmitTextLanguage().getText();
        text_Title.text = new NewsTitleLanguage().getText();
        text_Content.text = new NewsContentLanguage().getText();

        data = RuntimeCenterData.NOTIFICATION.GetSFSObject("1");
        // Read once during Awake, so the button acts on the link present at that time.
        link = data.GetUtfString("link");
    }
    public void onClick()
    {
        // With no link, the button acts as a plain close.
        if (string.IsNullOrEmpty(link))
        {
            closeDialog(this.gameObject);
        }
        else
        {
            // The dialog is not closed here. It stays open until OnApplicationPause closes it.
            showLink(link);
        }
    }

    private void showLink(string link)
    {
        // Application.OpenURL hands the address to the platform. On mobile this usually moves the
        // app to the background.
        Application.OpenURL(link);
    }
    void OnApplicationPause()
    {
        // Unity calls this when the application's pause state changes. Closing here means that
        // leaving for the opened link, or any other pause, dismisses the dialog.
        closeDialog(this.gameObject);
    }
}
/// <summary>
/// Label for the number of available chests. Most languages end it with a colon so a count can
/// follow.
/// </summary>
public class ChestAvailableLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Chest Available:";
    }
    protected override string getSpanishText()
    {
        return "Cofre disponible:";
    }
    protected override string getRussianText()
    {
        return "Доступно сундуков:";
    }

    protected override string getItalianText()
    {
        return "Cassa Disponibile:";
    }

    protected override string getChineseSimpleText()
    {
        return "可用箱:";
    }

    protected override string getChineseTradText()
    {
        return "可用箱:";
    }

    protected override string getJapaneseText()
    {
        return "利用可能な宝箱:";
    }

    protected override string getGermanText()
    {
        return "Truhe vefügbar:";
    }

    protected override string getFrenchText()
    {
        return "Coffre Disponible:";
    }
    protected override string getVietNamText()
    {
        return "Số rương còn:";
    }

    protected override string getDutchText()
    {
        return "Kist beschikbaar";
    }
    protected override string getTurkishText()
    {
        return "Kalan Sandık";
    }
}
/// <summary>
/// Gem caption, one constant per language.
/// </summary>
public class GemLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Gem";
    }
    protected override string getSpanishText()
    {
        return "Gemas";
    }
    protected override string getRussianText()
    {
        return "Камни";
    }

    protected override string getItalianText()
    {
        return "Gemme";
    }

    protected override string getChineseSimpleText()
    {
        return "宝石";
    }

    protected override string getChineseTradText()
    {
        return "寶石";
    }

    protected override string getJapaneseText()
    {
        return "ジェム";
    }

    protected override string getGermanText()
    {
        return "Juwelen";
    }

    protected override string getFrenchText()
    {
        return "Gemme";
    }
    protected override string getVietNamText()
    {
        return "Gem";
    }
    protected override string getDutchText()
    {
        return "Kristal";
    }
    protected override string getTurkishText()
    {
        return "Taş";
    }
}

/// <summary>
/// Caption naming a magical chest. The Vietnamese override returns the English text.
/// </summary>
public class MagicalChestLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Magical Chest";
    }
    protected override string getSpanishText()
    {
        return "Cofre mágico";
    }
    protected override string getRussianText()
    {
        return "Волшебный сундук";
    }

    protected override string getItalianText()
    {
        return "Cassa Magica";
    }

    protected override string getChineseSimpleText()
    {
        return "神奇箱";
    }

    protected override string getChineseTradText()
    {
        return "神奇箱";
    }

    protected override string getJapaneseText()
    {
        return "魔法の宝箱";
    }

    protected override string getGermanText()
    {
        return "Magische Truhe";
    }

    protected override string getFrenchText()
    {
        return "Coffre Magique";
    }
    protected override string getVietNamText()
    {
        return "Magical Chest";

    }
    protected override string getDutchText()
    {
        return "Miagische kist";
    }
    protected override string getTurkishText()
    {
        return "Büyülü Sandık";
    }
}
/// <summary>
/// Material caption, one constant per language.
/// </summary>
public class MaterialLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Material";
    }
    protected override string getSpanishText()
    {
        return "Materiales";
    }
    protected override string getRussianText()
    {
        return "Материалы";
    }

    protected override string getItalianText()
    {
        return "Materiale";
    }

    protected override string getChineseSimpleText()
    {
        return "材料";
    }

    protected override string getChineseTradText()
    {
        return "材料";
    }

    protected override string getJapaneseText()
    {
        return "マテリアル";
    }

    protected override string getGermanText()
    {
        return "Material";
    }

    protected override string getFrenchText()
    {
        return "Matériau";
    }
    protected override string getVietNamText()
    {
        return "Nguyên Liệu";

    }
    protected override string getDutchText()
    {
        return "materiaal";
    }
    protected override string getTurkishText()
    {
        return "Malzeme";
    }
}
/// <summary>
/// Resource caption, one constant per language.
/// </summary>
public class ResourceLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Resource";
    }
    protected override string getSpanishText()
    {
        return "Recursos";
    }
    protected override string getRussianText()
    {
        return "Ресурсы";
    }

    protected override string getItalianText()
    {
        return "Risorse";
    }

    protected override string getChineseSimpleText()
    {
        return "资源";
    }

    protected override string getChineseTradText()
    {
        return "資源";
    }

    protected override string getJapaneseText()
    {
        return "リソース";
    }

    protected override string getGermanText()
    {
        return "Ressourcen";
    }

    protected override string getFrenchText()
    {
        return "Ressource";
    }
    protected override string getVietNamText()
    {
        return "Tài Nguyên";
    }
    protected override string getDutchText()
    {
        return "Middelen";
    }
    protected override string getTurkishText()
    {
        return "Kaynak";
    }
}

/// <summary>
/// Heading for items received, one constant per language. Both Chinese overrides return identical
/// text but stay separate so each can change independently.
/// </summary>
public class YouGotLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "You Got";
    }
    protected override string getSpanishText()
    {
        return "Tu obtienes";
    }
    protected override string getRussianText()
    {
        return "Вы получили";
    }

    protected override string getItalianText()
    {
        return "Hai ottenuto";
    }

    protected override string getChineseSimpleText()
    {
        return "你得到了";
    }

    protected override string getChineseTradText()
    {
        return "你得到了";
    }

    protected override string getJapaneseText()
    {
        return "獲得アイテム";
    }

    protected override string getGermanText()
    {
        return "Du erhälst";
    }

    protected override string getFrenchText()
    {
        return "Vous avez reçu";
    }
    protected override string getVietNamText()
    {
        return "Bạn có";
    }

    protected override string getDutchText()
    {
        return "Jij kreeg";
    }
    protected override string getTurkishText()
    {
        return "Kazandın";
    }
}

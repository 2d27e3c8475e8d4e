/*
 * Warning message overriding only the English, Vietnamese and Spanish getters, with a constant
 * warning type.
 */
using UnityEngine;

public class HackInAppNotificationAdapter : BaseNotificationAdapter
{
    public HackInAppNotificationAdapter()
    {
    }

    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }

    protected override string getEnglishText()
    {
        // The \n escape puts a line break inside the message, so the English text shows on two
        // lines wherever newlines are honoured.
        return "Hackers begone! Our King only employs virtuous Knights! \n Maybe The Black Knight is hiring?";
    }

    protected override string getVietNamText()
    {
        return "Gián điệp đến rồi. Nhà vua chỉ thuê những người lính tốt. Black knight đã cài bạn đến đây ah?";
    }

    protected override string getSpanishText()
    {
        // The Spanish literal carries an extra sentence that the English and Vietnamese texts
        // lack.
        return "¡Váyanse hackers! ¡Nuestro rey emplea sólo caballeros virtuosos! Nota del rey: Su apoyo financiero es crítico para manejar el reino y financiar más expediciones para desbloquear más contenidos!";
    }
}

/// <summary>
/// The inbox: loaded with the other start data ("inbox_get" during login) into RuntimeCenterData.mails.
/// </summary>
public class MailBoxController
{
    private static MailBoxController _instance;

    public static MailBoxController instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MailBoxController();
            }
            return _instance;
        }
    }

    public bool isInit
    {
        get { return RuntimeCenterData.mails != null; }
    }
}

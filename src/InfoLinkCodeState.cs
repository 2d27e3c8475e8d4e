/// <summary>
/// Link-by-code outcomes numbered 0 to 7, with None as the default.
/// </summary>
public enum InfoLinkCodeState
{
    None = 0,
    NotHave3rd = 1,
    NotAvailableAccount = 2,
    SamePlatform = 3,
    CodeExpire = 4,
    CodeInvalid = 5,
    LinkSuccess = 6,
    Accountexisted = 7
}

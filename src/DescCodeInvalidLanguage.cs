/// <summary>
/// Returns the long English or Vietnamese explanation for a link code that is wrong or has expired.
/// Each text uses \n\n to split into three paragraphs: the cause, an instruction to tap back, and a
/// note that a code works once and expires after three minutes.
/// </summary>
public class DescCodeInvalidLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "The code you entered is wrong, or it has expired. Carefully make sure you enter the code exactly as it is shown on the orther device.\n\nPlease tap the back arrow to try again.\n\nNote: A code can be used only once and it will expired in 3m. You can all ways get a new code by exiting and entering the Link screen again.";
    }

    protected override string getVietNamText()
    {
        return "Mã nhập sai hoặc do hết hạn.Cẩn thận đảm bảo nhập chính xác như được hiễn thị trên thiết bị khác.\n\nHãy chạm vào nút mũi tên để nhập lại.\n\nLưu ý : Mã chỉ sử dụng 1 lần và nó sẽ hết hạn trong 3 phút . Bạn có thẻ lấy tất cả mã mới bằng cách thoát ra vào màn hình link lần nữa ";
    }
}

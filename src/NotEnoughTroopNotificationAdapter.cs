/// <summary>
/// Warning that tells the player to train troops first. It overrides only the English, Vietnamese
/// and Turkish texts, and uses the implicit constructor.
/// </summary>
public class NotEnoughTroopNotificationAdapter : BaseNotificationAdapter
{
    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }

    protected override string getEnglishText()
    {
        return "You need to train some troops first.";
    }

    protected override string getVietNamText()
    {
        return "Không có lính để đánh trận.Xây thêm lính đi nhé!";
    }

    protected override string getTurkishText()
    {
        return "Önce biraz asker eğitmelisin.";
    }
}

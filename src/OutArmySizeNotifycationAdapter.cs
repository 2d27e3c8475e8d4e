/*
 * Supplies the warning text that states the allowed army size: below the unit size or above zero.
 * Each overridden BaseNotificationAdapter getter returns one constant. The class itself compares
 * no sizes; it only returns the wording.
 */
using UnityEngine;

public class OutArmySizeNotifycationAdapter : BaseNotificationAdapter 
{
	public OutArmySizeNotifycationAdapter ()
	{		
	}

	protected override string getEnglishText() {
        // The size rule exists only as wording in each translation, so if the limit changes, every
        // string here must be edited to match. The trailing space is part of the returned text.
        return "Your army size must be less than unit size or more than zero ";
	}

    protected override string getVietNamText()
    {
        return "Size đội quân của bạn phải nhỏ hơn tổng size cho phép hoặc phải > 0.";
    }

    protected override string getSpanishText ()
	{
        return "El tamaño de tu ejército debe ser menor que el tamaño de unidad o más de cero";
	}
	
	protected override string getRussianText ()
	{
        return "Размер вашей армии должен быть меньше, чем размер юнитов или больше нуля";
	}
	
	protected override string getItalianText ()
	{
        return "La dimensione del tuo esercito deve essere inferiore al numero di unità e maggiore di zero";
	}
	
	protected override string getChineseSimpleText ()
	{
        return "你的军队大小必须小于单位大小或超过零";
	}
	
	protected override string getChineseTradText ()
	{
        return "你的軍隊大小必須小於單位大小或超過零";
	}
	
	protected override string getJapaneseText ()
	{
        return "軍隊の規模は、部隊のそれより小さく、ゼロより大きくする必要があります";
	}

	protected override string getGermanText ()
	{
		return "Die Größe Deiner Armee muss kleiner als die Größe der Einheit sein oder grösser als Null  ";
	}

	protected override string getFrenchText ()
	{
		return "Votre taille d'armée doit être inférieure à la taille de l'unité ou supérieure à zéro";
	}

    protected override string getDutchText()
    {
        return "Je legergrootte moet kleiner zijn dan de grootte van de eenheid of meer dan nul";
    }

    protected override string getTurkishText()
    {
        return "Ordu büyüklüğünüz birim büyüklüğünden az sıfırdan fazla olmalıdır";
    }

    /// <summary>
    /// The category is always warning.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.warning;
	}
}

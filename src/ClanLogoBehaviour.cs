/*
 * Draws a clan logo as three stacked images. ClanManager splits logoId into background, foreground
 * and middle ids and maps each id to the sprite for its layer.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class ClanLogoBehaviour : MonoBehaviour
{
    [SerializeField] private Image clanIconBackgroundImage;
    [SerializeField] private Image clanIconForegroundImage;
    [SerializeField] private Image clanIconImageImage;

    public void setClanLogoId(int logoId)
    {
        var backgroundID = ClanManager.getBackgroundID(logoId);
        var foregroundID = ClanManager.getForegroundID(logoId);
        var middleID = ClanManager.getMiddleID(logoId);

        clanIconBackgroundImage.sprite = ClanManager.getLogoBackground(backgroundID);
        clanIconForegroundImage.sprite = ClanManager.getLogoForeground(foregroundID);
        clanIconImageImage.sprite = ClanManager.getLogoMiddle(middleID);
    }
}

/*
 * Lazily creates one clan profile panel under the overlay canvas and fills it from a ClanData.
 * Name, description, type and logo come from keys of its data object, while tag and score come
 * from the ClanData itself.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Profile of one clan opened from a chat line or a search row; comebackTab names where it was
/// opened from.
/// </summary>
public class ShowClanInfoPanel : MonoBehaviour
{
    private const string PREFAB_PATH = "Prefabs/Dialogs/ClanInfoPanel/ClanInfoPanel";

    /// <summary>
    /// Stays null until instance is first read; if the panel object is destroyed, Unity's null
    /// check makes the next read load a fresh one.
    /// </summary>
    private static ShowClanInfoPanel _instance;

    public static ShowClanInfoPanel instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = Instantiate(Resources.Load<GameObject>(PREFAB_PATH));
                new SetParentJob(go.transform, OverlayCanvasController.getIns().transform).exe();
                _instance = go.GetComponent<ShowClanInfoPanel>();
            }
            return _instance;
        }
    }

    public Text text_ClanName;
    public Text text_ClanTag;
    public Text text_ClanDesc;
    public Text text_ClanPoint;
    public Text text_ClanType;
    public ClanLogoBehaviour clanLogo;

    [HideInInspector]
    public ClanComebackTab comebackTab;

    public void showClanInfoByData(ClanData clanData, ClanComebackTab comebackTab)
    {
        this.comebackTab = comebackTab;
        text_ClanName.text = clanData.data.GetUtfString("ns");
        text_ClanTag.text = clanData.clanTag;
        text_ClanDesc.text = clanData.data.GetUtfString("ds");
        text_ClanPoint.text = clanData.score.ToString();
        text_ClanType.text = ClanManager.getTypeClan(clanData.data.GetInt("ti"));
        clanLogo.setClanLogoId(clanData.data.GetInt("li"));
        // The panel is activated only after every field is set; calling again on an open panel
        // just overwrites the fields.
        gameObject.SetActive(true);
    }
}

/*
 * Represents one row of the hero choice list. It shows a hero through UIHeroBinder and raises
 * onItemClick with the hero and 0 for the info button, or 1 for the choose button. A hero whose
 * playerTag is null or empty gets a disabled choose button and an unlock hint. Any other hero gets
 * an enabled button and no hint.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[DisallowMultipleComponent]
public class UIChooseHeroDialogItemBinder : MonoBehaviour
{
    [SerializeField]
    private UIHeroBinder uiHeroBinder;
    [SerializeField]
    private Text unlockStringText;
    [SerializeField]
    private Button btn_Choice;

    [SerializeField]
    private Button btn_Info;

    /// <summary>
    /// Read by both button delegates at click time, so it must be set through showSFSHero before a
    /// click reports a hero.
    /// </summary>
    private SFSHero sfsHero;

    public readonly OnItemClick onItemClick = new OnItemClick();

    // Use this for initialization
    void Start()
    {
        btn_Choice.onClick.AddListener(delegate
        {
            onItemClick.Invoke(sfsHero, 1);
        });

        btn_Info.onClick.AddListener(delegate
        {
            onItemClick.Invoke(sfsHero, 0);
        });
    }

    public void showSFSHero(SFSHero sfsHero)
    {
        this.sfsHero = sfsHero;

        uiHeroBinder.sfsHero = sfsHero;

        if (string.IsNullOrEmpty(sfsHero.playerTag))
        {
            btn_Choice.interactable = false;
            unlockStringText.gameObject.SetActive(true);
            unlockStringText.text = new BlackFortressToUnlockLanguage().getText();
        }
        else
        {
            btn_Choice.interactable = true;
            unlockStringText.gameObject.SetActive(false);
        }
    }

    public class OnItemClick : UnityEvent<SFSHero, int> { }
}

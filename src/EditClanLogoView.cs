/*
 * Lets the player build a clan logo from three layers (background, icon and foreground), each
 * chosen from 15 numbered options with left and right buttons that wrap around. setLogoId splits a
 * packed logo id into the three layer ids and redraws them. doFinish packs the current ids back
 * together and raises onLogoChangedEvent with the result. Each change redraws that layer's sprite
 * on its preview images and sets its "n/15" counter.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class EditClanLogoView : MonoBehaviour
{
    [SerializeField]
    private Text backgroundTitleText;
    
    [SerializeField]
    private Text iconTitleText;

    [SerializeField]
    private Text foregroundTitleText;

    [SerializeField]
    private Text previewTitleText;

    [SerializeField]
    private Text finishButtonText;

    
    [SerializeField]
    private Text backgroundValueText;

    [SerializeField]
    private Text foregroundValueText;

    [SerializeField]
    private Text iconValueText;

    [SerializeField]
    private Image[] backgroundImageList;

    [SerializeField]
    private Image[] foregroundImageList;

    [SerializeField]
    private Image[] iconImageList;

    [SerializeField]
    private Button finishButton;

    [SerializeField]
    private Button backgroundLeftButton;

    [SerializeField]
    private Button backgroundRightButton;

    [SerializeField]
    private Button iconLeftButton;

    [SerializeField]
    private Button iconRightButton;

    [SerializeField]
    private Button foregroundLeftButton;

    [SerializeField]
    private Button foregroundRightButton;


    private OnLogoChangedEvent _onLogoChangedEvent;

    public OnLogoChangedEvent onLogoChangedEvent
    {
        get
        {
            if (_onLogoChangedEvent == null)
            {
                _onLogoChangedEvent = new OnLogoChangedEvent();
            }
            return _onLogoChangedEvent;
        }
    }

    /// <summary>
    /// Layer ids run from 1 to 15, and each starts at 1 until setLogoId sets it.
    /// </summary>
    private int backgroundID = 1;

    private int middleID = 1;

    private int foregroundID = 1;

    void Awake()
    {
        finishButton.onClick.AddListener(doFinish);

        backgroundLeftButton.onClick.AddListener(clickBackgroundLeftButton);
        backgroundRightButton.onClick.AddListener(clickBackgroundRightButton);

        iconLeftButton.onClick.AddListener(clickIconLeftButton);
        iconRightButton.onClick.AddListener(clickIconRightButton);

        foregroundLeftButton.onClick.AddListener(clickForegroundLeftButton);
        foregroundRightButton.onClick.AddListener(clickForegroundRightButton);
    }

    void OnEnable()
    {
        backgroundTitleText.text = new BackgroundTextLanguage().getText();
        iconTitleText.text = new CrestTextLanuguage().getText();
        foregroundTitleText.text = new BorderTextLanguage().getText();
        previewTitleText.text = new PreviewTextLanguage().getText();
        finishButtonText.text = new AcceptLanguage().getText();
    }

    /// <summary>
    /// Splits the packed id with ClanManager and redraws every layer, so the previews and counters
    /// match the logo being edited.
    /// </summary>
    public void setLogoId(int logo)
    {
        backgroundID = ClanManager.getBackgroundID(logo);
        middleID = ClanManager.getMiddleID(logo);
        foregroundID = ClanManager.getForegroundID(logo);
        changeBackground();
        changeIcon();
        changeForground();
    }

    /// <summary>
    /// Each image in the list gets the same sprite, so several previews of one layer stay in step.
    /// </summary>
    private void changeBackground()
    {
        for (int i = 0; i < backgroundImageList.Length; i++) {
            backgroundImageList[i].sprite = ClanManager.getLogoBackground(backgroundID);
        }
        backgroundValueText.text = string.Format("{0}/15", backgroundID);
    }

    /// <summary>
    /// Redraws the icon layer from middleID and updates its counter.
    /// </summary>
    private void changeIcon()
    {
        for (int i = 0; i < backgroundImageList.Length; i++) {
            iconImageList[i].sprite = ClanManager.getLogoMiddle(middleID);
        }
        iconValueText.text = string.Format("{0}/15", middleID);
    }

    private void changeForground()
    {
        for (int i = 0; i < backgroundImageList.Length; i++) {
            foregroundImageList[i].sprite = ClanManager.getLogoForeground(foregroundID);
        }
        foregroundValueText.text = string.Format("{0}/15", foregroundID);
    }

    /// <summary>
    /// Steps back one option, wrapping from 1 to 15.
    /// </summary>
    private void clickBackgroundLeftButton()
    {
        backgroundID--;
        if (backgroundID < 1)
        {
            backgroundID = 15;
        }
        changeBackground();
    }

    private void clickBackgroundRightButton()
    {
        // Steps forward with a wrap: 7 % 15 + 1 gives 8, and 15 % 15 + 1 gives 1.
        backgroundID = backgroundID % 15 + 1;
        changeBackground();
    }

    /// <summary>
    /// Same wrap rules as the background buttons, applied to the icon layer.
    /// </summary>
    private void clickIconLeftButton()
    {
        middleID--;
        if (middleID < 1)
        {
            middleID = 15;
        }
        changeIcon();
    }

    private void clickIconRightButton()
    {
        middleID = middleID % 15 + 1;
        changeIcon();
    }

    /// <summary>
    /// Same wrap rules for the foreground layer: 1 goes back to 15, and 15 goes forward to 1.
    /// </summary>
    private void clickForegroundLeftButton()
    {
        foregroundID--;
        if (foregroundID < 1)
        {
            foregroundID = 15;
        }
        changeForground();
    }

    private void clickForegroundRightButton()
    {
        foregroundID = foregroundID % 15 + 1;
        changeForground();
    }

    /// <summary>
    /// Packs the three layer ids into one logo id, passing them as background, foreground, middle.
    /// The create/edit view stores this id and shows it.
    /// </summary>
    private void doFinish()
    {
        SoundEffectController.spawn(SoundType.Button);
        int logoChooseId = ClanManager.getLogoID(backgroundID, foregroundID, middleID);
        if (this.onLogoChangedEvent != null)
        {
            this.onLogoChangedEvent.Invoke(logoChooseId);
        }
    }

    /// <summary>
    /// Carries the packed logo id to listeners such as the create/edit view.
    /// </summary>
    public class OnLogoChangedEvent : UnityEngine.Events.UnityEvent<int> { }

}

/*
 * Shop item for the rewarded-ad offer that mirrors the controller's state on its claim button.
 * While enabled it is registered with the controller and asks for a fresh view time; each
 * controller notification rebuilds the note, the reward amount and the button text for the
 * loading, waiting or claimable state. In the waiting state a RisingTimer counts down to the
 * client-side next view time, Update refreshes the text each frame, and the button switches to the
 * claim label when the timer finishes. The claim button is also handed to the controller as the
 * start point of the diamond animation.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Sfs2X.Entities.Data;

public class AdmobUIController : IPayItem, ICallbackPerform
{
    public const string PREFAB_PATH = "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemAds/ItemAds";

    public TextMeshProUGUI noteText;
    public TextMeshProUGUI priceText;
    public Image iconItem;
    public Image iconDiamond;
    public Button claimButton;
    public Text claimText;
    private void Awake()
    {
        // Hides the item when the player's level has no ad reward.
        gameObject.SetActive(AdmobRewardAdsController.instance.haveThisFunction);
    }
    private void OnEnable()
    {
        // Registering before requesting means the reply's notification reaches this item.
        AdmobRewardAdsController.instance.addCallback(this);
        AdmobRewardAdsController.instance.requestUserViewAdsTime();

        AdmobRewardAdsController.instance.diamondFlyFromObject = claimButton.gameObject;

    }

    private void OnDisable()
    {
        // Clearing the fly origin stops the controller from animating from a button that is no
        // longer shown.
        AdmobRewardAdsController.instance.diamondFlyFromObject = null;
        AdmobRewardAdsController.instance.removeCallback(this);
    }

    void updateUI()
    {
        noteText.text = new NoteWatchAds().getText();

        if (AdmobRewardAdsController.instance.adsRewardState == AdmobRewardAdsController.AdsRewardState.Waiting)
        {
            setTimer();
            changeTextCountDown();
        }
        else if (AdmobRewardAdsController.instance.adsRewardState == AdmobRewardAdsController.AdsRewardState.CanShow)
        {
            timer = null;
            claimText.text = new ClaimLanguage().getText();
        }
        else
        {
            claimText.text = new LoadingLanguge().getText();
            timer = null;
        }

        showReward();
    }

    void showReward()
    {
        ISFSObject reward = AdmobRewardAdsController.instance.reward;

        // The shown price is the integer under "d" in the level's reward object.
        priceText.text = reward.GetInt("d").ToString();
    }

    RisingTimer timer = null;

    void changeTextCountDown()
    {
        if (timer != null)
        {
            claimText.text = GameUtils.formatCountDown(timer.remainTimeInSecond);
        }
    }

    public void claimVideoReward()
    {
        // Taps in the loading or waiting states do nothing.
        if (AdmobRewardAdsController.instance.adsRewardState == AdmobRewardAdsController.AdsRewardState.CanShow)
        {
            AdmobRewardAdsController.instance.showAds();
        }
        else
        {

        }
    }

    public void perform(object o)
    {
        // Only notifications from the ad controller trigger a refresh.
        if (o == AdmobRewardAdsController.instance)
        {
            updateUI();
        }
    }
    private void Update()
    {
        if (timer != null)
        {
            timer.updateMe();

            if (!timer.isFinished)
            {
                changeTextCountDown();
            }
            else
            {
                timer = null;
                claimText.text = new ClaimLanguage().getText();
            }
        }
    }

    void setTimer()
    {
        long nextTime = AdmobRewardAdsController.instance.clientNextViewAdsTime;
        long currentTime = GameUtils.getCurrentTimeJava();

        // A timer is made only when the next view time is still ahead of the local clock.
        if (nextTime > currentTime)
        {
            timer = new RisingTimer(currentTime, nextTime);
        }
    }
}

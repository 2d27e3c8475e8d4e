/*
 * Runs the world map tutorial as a chain of steps, each showing a line of dialog or a highlight.
 * When a step completes, it unhooks itself and hooks the next step onto either the
 * next-conversation event or the mask's overlay click, so each handler fires once and in order.
 * The first part, attacking the first black fortress, starts in Start. The second part, buying and
 * exploring region 23, runs the next time the component is enabled. The next-conversation button
 * is enabled during talk phases and disabled when a part ends.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

[DisallowMultipleComponent]
public class WorldMapSceneTutorialController : MonoBehaviour
{
    /// <summary>
    /// Raised by the next-conversation button; whichever step is listening at the time decides what
    /// happens next.
    /// </summary>
    public class NextConversationAction : UnityEvent { }

    [SerializeField] TutorialCharactorController tutorialCharactorController;
    [SerializeField] TutorialMaskController tutorialMaskController;

    [SerializeField] UnityEngine.Camera worldMapCamera;

    [SerializeField] LandV2 firstBlackFortress;
    [SerializeField] UnityEngine.UI.Button raidButton;

    [SerializeField] EnvironmentLand region23;
    [SerializeField] UnityEngine.UI.Button region23ExploreButton;

    [SerializeField] UnityEngine.UI.Button nextConversationButton;

    /// <summary>
    /// Turning off the image as well hides the button fully instead of only making it
    /// non-interactive.
    /// </summary>
    private bool enableNextConversationButton { set { nextConversationButton.interactable = value; nextConversationButton.GetComponent<UnityEngine.UI.Image>().enabled = value; } }

    public readonly NextConversationAction nextConversationAction = new NextConversationAction();

    private readonly string TAG = "<color=green>WorldMapSceneTutorialController</color>";
    private SmartFoxConnection smartFoxConnection { get { return SmartFoxConnection.getIns(); } }

    /// <summary>
    /// The counter is 0 until Start sees the first fortress, 1 once the first part has started, and
    /// 2 once the second part has been triggered. It never moves past 2, so the second part runs at
    /// most once per instance.
    /// </summary>
    private int enableCount;

    private void Start()
    {
        // The button only relays the click; all step wiring goes through nextConversationAction.
        nextConversationButton.onClick.AddListener(() => { nextConversationAction.Invoke(); });

        enableNextConversationButton = false;

        // Resets the character and mask, so nothing is shown before a part starts.
        tutorialCharactorController.hide();
        tutorialMaskController.cleanFollows();

        if (smartFoxConnection.haveFirstBlackFortress)
        {
            sayIntroduceWorldMap();
            enableCount = 1;
        }
    }

    private void OnEnable()
    {
        // Unity calls OnEnable before Start on first activation, so that first call sees 0 and
        // does nothing; only a later re-enable, after Start has set 1, starts the second part.
        if (enableCount == 1)
        {
            enableCount = 2;
            onEnableSecondTime();
        }
    }

    private void sayIntroduceWorldMap()
    {
        enableNextConversationButton = true;
        tutorialCharactorController.moveInAndTalk("Oh! How the world map so large! \nLet explore all.", true, true);
        tutorialCharactorController.onAnimComplete.AddListener(onSayIntroduceWorldMapComplete);
    }

    private void onSayIntroduceWorldMapComplete(TutorialCharactorController.Anim anim)
    {
        // Only Talk completions advance the chain, so the next tap is wired up only after the line
        // has finished.
        if (anim == TutorialCharactorController.Anim.Talk)
        {
            tutorialCharactorController.onAnimComplete.RemoveListener(onSayIntroduceWorldMapComplete);
            nextConversationAction.AddListener(sayAttackFirstBlackFortress);
        }
    }

    private void sayAttackFirstBlackFortress()
    {
        nextConversationAction.RemoveListener(sayAttackFirstBlackFortress);
        tutorialCharactorController.moveInAndTalk("Let's attack the Black Fortres and rescue Gunner!", true, true);
        tutorialCharactorController.onAnimComplete.AddListener(onSayAttackFirstBlackFortressComplete);
    }

    private void onSayAttackFirstBlackFortressComplete(TutorialCharactorController.Anim anim)
    {
        if (anim == TutorialCharactorController.Anim.Talk)
        {
            tutorialCharactorController.onAnimComplete.RemoveListener(onSayAttackFirstBlackFortressComplete);
            nextConversationAction.AddListener(showFirstBlackFortressIndicator);
        }
    }

    private void showFirstBlackFortressIndicator()
    {
        nextConversationAction.RemoveListener(showFirstBlackFortressIndicator);
        tutorialCharactorController.hide();
        // Highlights the fortress's 2D collider as seen through the world map camera and waits for
        // a click on the overlay.
        tutorialMaskController.overlayFor(firstBlackFortress.l.GetComponent<BoxCollider2D>(), worldMapCamera, TutorialMaskController.IndexPosition.Top);
        tutorialMaskController.onOverlayButtonClick.AddListener(onUserClickOnFirstBlackFortress);
    }

    private void onUserClickOnFirstBlackFortress()
    {
        tutorialMaskController.onOverlayButtonClick.RemoveListener(onUserClickOnFirstBlackFortress);
        // Forwards the click to the land itself with no pointer data, then moves this object to
        // the end of its siblings so the tutorial draws above its sibling UI.
        firstBlackFortress.l.OnPointerClick(null);
        transform.SetAsLastSibling();
        tutorialMaskController.overlayFor(raidButton.GetComponent<RectTransform>(), TutorialMaskController.IndexPosition.Angle135);
        tutorialMaskController.onOverlayButtonClick.AddListener(onUserClickScoutFirstBlackFortress);
    }

    private void onUserClickScoutFirstBlackFortress()
    {
        tutorialMaskController.onOverlayButtonClick.RemoveListener(onUserClickScoutFirstBlackFortress);
        // Presses the raid button in code; the first part ends here with the mask cleared and the
        // next-conversation button disabled.
        raidButton.onClick.Invoke();
        tutorialMaskController.cleanFollows();
        enableNextConversationButton = false;
    }

    private void onEnableSecondTime()
    {
        // The second part is skipped when isBuyCloudRegion12 is already true.
        if (!smartFoxConnection.isBuyCloudRegion12)
        {
            enableNextConversationButton = true;
            // MonoBehaviour.Invoke calls the method by name after one second, so renaming
            // sayExploreNewRegion would stop this call without a compile error.
            this.Invoke("sayExploreNewRegion", 1f);
        }
    }

    private void sayExploreNewRegion()
    {
        tutorialCharactorController.moveInAndTalk("Good job! \nWe ready to explore more regions and find new warriors.", true, true);
        tutorialCharactorController.onAnimComplete.AddListener(onSayExploreNewRegionComplete);
    }

    private void onSayExploreNewRegionComplete(TutorialCharactorController.Anim anim)
    {
        if (anim == TutorialCharactorController.Anim.Talk)
        {
            tutorialCharactorController.onAnimComplete.RemoveListener(onSayExploreNewRegionComplete);
            nextConversationAction.AddListener(moveCameraToRegion23);
        }
    }

    private void moveCameraToRegion23()
    {
        nextConversationAction.RemoveListener(moveCameraToRegion23);
        tutorialCharactorController.hide();

        // iTween moves the camera linearly over one second to the region's buy collider position,
        // then calls showIndicatorOnCloudRegion23 by name on this object, so that string must
        // match the method name.
        var tweenArgs = new Hashtable();
        tweenArgs.Add("x", region23.Buy.GetComponent<BoxCollider2D>().transform.position.x);
        tweenArgs.Add("y", region23.Buy.GetComponent<BoxCollider2D>().transform.position.y);
        tweenArgs.Add("time", 1f);
        tweenArgs.Add("easetype", iTween.EaseType.linear);
        tweenArgs.Add("oncompletetarget", gameObject);
        tweenArgs.Add("oncomplete", "showIndicatorOnCloudRegion23");
        iTween.MoveTo(worldMapCamera.gameObject, tweenArgs);
    }

    private void showIndicatorOnCloudRegion23()
    {
        tutorialMaskController.overlayFor(region23.Buy.GetComponent<BoxCollider2D>(), worldMapCamera, TutorialMaskController.IndexPosition.Top);
        tutorialMaskController.onOverlayButtonClick.AddListener(onUserClickBuyCloudRegion23);
    }

    private void onUserClickBuyCloudRegion23()
    {
        tutorialMaskController.onOverlayButtonClick.RemoveListener(onUserClickBuyCloudRegion23);
        // Triggers the region's buy handler directly, then moves the highlight to the explore
        // button.
        region23.Buy.GetComponent<ClickOnBuyRegionButtonHandler>().OnPointerClick(null);
        tutorialMaskController.overlayFor(region23ExploreButton.GetComponent<RectTransform>(), TutorialMaskController.IndexPosition.Top);
        tutorialMaskController.onOverlayButtonClick.AddListener(onUserClickExplore);
    }

    private void onUserClickExplore()
    {
        tutorialMaskController.cleanFollows();
        // Starts the closing line right after exploring; the next tap ends the tutorial through
        // onUserClickToEnd.
        region23ExploreButton.onClick.Invoke();
        tutorialCharactorController.moveInAndTalk("Congratuation!\n You can build your own kingdom by yourself now.", true, true);
        nextConversationAction.AddListener(onUserClickToEnd);
    }

    private void onUserClickToEnd()
    {
        // Final step: hides the character and mask and disables the next-conversation button.
        nextConversationAction.RemoveListener(onUserClickToEnd);
        tutorialMaskController.cleanFollows();
        tutorialCharactorController.hide();
        enableNextConversationButton = false;
    }
}

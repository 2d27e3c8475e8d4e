/*
 * Plays a timed text story each time its object is enabled. The label gets text from
 * DaysPassedLanguage and fades toward white. The backdrop then fades from black to faint black
 * while the text tints warm, and the object finally deactivates itself. Every wait counts unscaled
 * time, so a paused time scale does not stall it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class TextStoryController_S3 : MonoBehaviour
{
    public Text text_Story;
    public Image myImage;
    private StringBuilder strBuild;
    private float overtime = 1.0f;
    private float smoothness = 0.025f;

    public TutorialController_S3 tutorial;

    /// <summary>
    /// Runs again on every activation, since turnOffStory deactivates the object.
    /// </summary>
    private void OnEnable()
    {
        animTextStory();
    }

    public void animTextStory()
    {
        text_Story.text = new DaysPassedLanguage().getText();
        text_Story.gameObject.SetActive(true);
        StartCoroutine(LerpColor(0.5f, Color.white, 0.2f, new Color32(255, 227, 199, 255)));
    }

    private IEnumerator LerpColor(float delay, Color to1, float delay2, Color to2)
    {
        float timeElapsed = 0f;
        while (timeElapsed < delay)
        {
            timeElapsed += Time.unscaledDeltaTime;
            yield return null;
        }
        // rate is 0.025 / 1.0, so each fade takes about 40 steps with at least 0.025 s between
        // them, roughly one second.
        var rate = smoothness / overtime;
        var t = 0f;
        while (t < 1f)
        {
            t += rate;
            // Lerping from the current color with a growing t eases toward to1 and lands exactly
            // on it once t reaches 1.
            text_Story.color = Color.Lerp(text_Story.color, to1, t);
            timeElapsed = 0f;
            while (timeElapsed < smoothness)
            {
                timeElapsed += Time.unscaledDeltaTime;
                yield return null;
            }
        }
        timeElapsed = 0f;
        while (timeElapsed < delay2)
        {
            timeElapsed += Time.unscaledDeltaTime;
            yield return null;
        }
        rate = smoothness / overtime;
        t = 0f;
        while (t < 1f)
        {
            t += rate;
            // Unlike the text, the image lerps from fixed black each step, so its fade is linear.
            myImage.color = Color.Lerp(Color.black, new Color(0f, 0f, 0f, 0.1f), t);
            text_Story.color = Color.Lerp(text_Story.color, to2, t);
            timeElapsed = 0f;
            while (timeElapsed < smoothness)
            {
                timeElapsed += Time.unscaledDeltaTime;
                yield return null;
            }
        }
        turnOffStory();
    }

    public void turnOffStory()
    {
        gameObject.SetActive(false);
    }

    public void InvokeRealTime(string functionName, float delay)
    {
        StartCoroutine(InvokeRealTimeHelper(functionName, delay));
    }

    private IEnumerator InvokeRealTimeHelper(string functionName, float delay)
    {
        var timeElapsed = 0f;
        while (timeElapsed < delay)
        {
            timeElapsed += Time.unscaledDeltaTime;
            yield return null;
        }
        // SendMessage calls the named method on any component of this GameObject.
        SendMessage(functionName);
    }
}

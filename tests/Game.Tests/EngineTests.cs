/*
 * Checks the loading label's dot animation on the Engine's clock: one dot on the first frame, more
 * as time passes, then back to none, with updates stopping and the label hidden once the object is
 * disabled.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EngineTests
{
    [Fact]
    public void LoadingTextAddsADotEveryTickByNameAndStopsWhenDisabled()
    {
        Engine.Reset();
        RuntimeCenterData.language = SystemLanguage.English;
        var go = new GameObject("Loading");
        // The object is kept inactive while the controller is added, so its label is assigned
        // before the controller is enabled.
        go.SetActive(false);
        var label = new GameObject("Text").AddComponent<Text>();
        go.AddComponent<LoadingTextController>().LoadingText = label;
        go.SetActive(true);

        Engine.Frame();
        Assert.Equal("Loading.", label.text);
        Engine.Run(0.5f);
        Assert.Equal("Loading..", label.text);
        // After 1.6 more seconds the dot count has wrapped back to none.
        Engine.Run(1.6f);
        Assert.Equal("Loading", label.text);

        go.SetActive(false);
        Engine.Run(1f);
        Assert.Equal("Loading", label.text);
        Assert.False(label.gameObject.activeSelf);
    }
}

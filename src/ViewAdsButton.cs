/*
 * A scene component that holds a panel reference and receives ICallbackPerform callbacks.
 */
using UnityEngine;
using UnityEngine.UI;

public class ViewAdsButton : MonoBehaviour, ICallbackPerform {
    public GameObject panel;

    public void perform(object o) {
    }
}

/*
 * One entry in the rune summon list. setMRune stores the rune and shows its preview. The click
 * listener reads mRune only when the button is clicked, so setMRune can run before or after Start.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class RuneSummonDialogItem : MonoBehaviour {
  [SerializeField] CanvasRuneBinder canvasRuneBinder;
  [SerializeField] Button runeButton;

  MRune mRune;

  ResourceRequest resourceRequest;

  public readonly OnItemClick onItemClick = new OnItemClick();

  void Start() {
    runeButton.onClick.AddListener(delegate {
      onItemClick.Invoke(mRune);
    });
  }

  public void setMRune(MRune mRune) {
    this.mRune = mRune;
    canvasRuneBinder.mRune = mRune;
  }

  public class OnItemClick : UnityEvent<MRune> { }
}

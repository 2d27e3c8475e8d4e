/*
 * Passes the chosen rune to both the preview binder and the create button, so the preview and the
 * action use the same rune.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class RuneCreateDialogBinder : MonoBehaviour {
  [SerializeField] CanvasRuneBinder canvasRuneBinder;
  [SerializeField] RuneCreateButtonBinder runeCreateButtonBinder;
    
  public MRune mRune {
    set {
      canvasRuneBinder.mRune = value;
      runeCreateButtonBinder.mRune = value;
    }
  }
}

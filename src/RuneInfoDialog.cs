/*
 * static_show loads the rune info panel prefab, parents it under the given transform with
 * worldPositionStays false, passes the rune to the preview binder and returns the component to the
 * caller.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class RuneInfoDialog : MonoBehaviour {
  [SerializeField] CanvasRuneBinder canvasRuneBinder;

  public SFSRune sfsRune {
    set {
      canvasRuneBinder.sfsRune = value;
    }
  }

  public static RuneInfoDialog static_show(SFSRune sfsRune, Transform transform) {
    var prefab = Resources.Load<GameObject>("Prefabs/Dialogs/ReclaimRuneDialog/RuneInfoPanel");
    var gameObject = Instantiate(prefab);
    gameObject.transform.SetParent(transform, false);

    var self = gameObject.GetComponent<RuneInfoDialog>();
    self.sfsRune = sfsRune;

    return self;
  }
}

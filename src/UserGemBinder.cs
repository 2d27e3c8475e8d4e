/*
 * Shows one item per gem type in the player's inventory. The item prefab is loaded asynchronously
 * in Start and polled in Update. Once it is ready, the code adds an item for every gem the server
 * reports and a zero-quantity item for every other type in a fixed list.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

[DisallowMultipleComponent]
public class UserGemBinder : MonoBehaviour {
  [SerializeField] string gemPrefabPath;
  [SerializeField] ResourceRequest resourceRequest;

  void Start() {
    resourceRequest = Resources.LoadAsync(gemPrefabPath);
  }

  void Update() {
    // The request is cleared after use so that onPrefabLoaded runs only once.
    if (resourceRequest != null && resourceRequest.isDone) {
      onPrefabLoaded(resourceRequest.asset as GameObject);
      resourceRequest = null;
    }
  }

  void onPrefabLoaded(GameObject prefab) {
    // These twelve gem types always get an item, with or without server data.
    var keys = new System.Collections.Generic.List<int> {
      101, 102, 103,
      201, 202, 203,
      301, 302, 303,
      401, 402, 403,
    };

    var itemQuantity = 0;
    var gems = SmartFoxConnection.getIns().userVariableController.gems;
    var keysInGems = gems.GetKeys();
    foreach (var key in keysInGems) {
      var itemGameObject = Instantiate(prefab);
      var itemGemBinder = itemGameObject.GetComponent<GemBinder>();
      // Server keys are strings. int.Parse throws a FormatException if a key is not numeric.
      itemGemBinder.gemType = int.Parse(key);
      itemGemBinder.gemQuantity = gems.GetInt(key);
      itemGemBinder.transform.SetParent(transform, false);

      ++itemQuantity;
      // Removing the key leaves only types the server did not report. Removing a key that is not
      // in the list does nothing, but a reported type outside the list still gets an item. For
      // example, if 101 and 202 are reported, 10 placeholders follow.
      keys.Remove(int.Parse(key));
    }

    // Placeholders are added for every known key the server did not report.
    if (keys.Count > 0) {
      foreach (var missingKey in keys) {
        var itemGameObject = Instantiate(prefab);
        var itemGemBinder = itemGameObject.GetComponent<GemBinder>();
        itemGemBinder.gemType = missingKey;
        itemGemBinder.gemQuantity = 0;
        itemGemBinder.transform.SetParent(transform, false);
      }
    }
  }
}

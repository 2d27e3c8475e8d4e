/*
 * Lists the summonable runes of one color for a colossus building and opens the create dialog when
 * one is chosen. show filters the master rune data by color and class and adds one list item per
 * rune, wiring each item's click to onSelectRune.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class RuneFilterBinder : MonoBehaviour {
  [SerializeField] RuneColor runeColor;
  [SerializeField] Transform runeListTransform;
  [SerializeField] RuneCreateDialogBinder runeCreateDialogBinder;
  [SerializeField] GameObject runeListParentGameObject;

  BuildingId buildingId;
  RuneClass runeClass;

  void Start() {
  }

  public void show(BuildingId buildingId) {
    this.buildingId = buildingId;
    // Only DEF_COLOSSUS selects defense runes; any other building id selects attack runes.
    runeClass = buildingId == BuildingId.DEF_COLOSSUS ? RuneClass.Defense : RuneClass.Attack;

    var runes = MRune.Utils.filter(MasterDataController.instance.runeDatas, runeColor, runeClass);
    var prefab = Resources.Load<GameObject>("Prefabs/Dialogs/RuneSummonDialog/SummonRuneDialogItem");
    // Each call adds new items under runeListTransform without removing earlier ones.
    foreach (var rune in runes) {
      var itemGameObject = Instantiate(prefab);
      itemGameObject.transform.SetParent(runeListTransform, false);

      var itemBinder = itemGameObject.GetComponent<RuneSummonDialogItem>();
      itemBinder.setMRune(rune.Value);
      itemBinder.onItemClick.AddListener(onSelectRune);
    }
  }

  /// <summary>
  /// Choosing a rune fills the create dialog, shows it and hides the rune list.
  /// </summary>
  void onSelectRune(MRune mRune) {
    runeCreateDialogBinder.mRune = mRune;
    runeCreateDialogBinder.gameObject.SetActive(true);
    runeListParentGameObject.SetActive(false);
  }
}

/*
 * Lists world-map battle replays. On every enable it sets the title and clears old rows. It then
 * either requests fresh data from ReplaySystemController and waits behind a loading panel, or
 * builds rows at once from the cached list. updateReplayList is the callback that ends the wait
 * and rebuilds. Each row is a ReplayItem wired to this dialog and to the shared raid result panel
 * before its data is set.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;

public class WorldMapActivityDialog : MonoBehaviour, WorldmapReplayListCallback {
    public Transform raidResPanel;
    public Transform raidResContent;
    public GameObject replayItem;
    public GameObject go_Content;
    public GameObject loading_panel;

    private ReplaySystemController replaySystem;
    public Text titleRevenge;
    private void OnEnable() {
        titleRevenge.text = new RevengeLogLanguage().getText();
        for (int i = go_Content.transform.childCount - 1; i >= 0; i--) {
            Destroy(go_Content.transform.GetChild(i).gameObject);
        }

        replaySystem = ReplaySystemController.instance;
        if (replaySystem.isOldData()) {
            // Requests 20 replays and registers for the callback; the registration is removed only
            // in OnDestroy, not on disable.
            replaySystem.requestFromServer(20);
            ReplaySystemController.instance.addWorldmapReplayListCallback(this, false);
            loading_panel.SetActive(true);
        }
        else {
            loading_panel.SetActive(false);
            showData();
        }
    }

    private void OnDestroy() {
        ReplaySystemController.instance.removeWorldmapReplayListCallback(this);
    }

    /// <summary>
    /// The passed list is not used; rows are rebuilt from replaySystem.replayList.
    /// </summary>
    public void updateReplayList(List<WorldMapReplayData> replayList) {
        loading_panel.SetActive(false);
        showData();
    }

    private void showData() {
        for (int i = go_Content.transform.childCount - 1; i >= 0; i--) {
            Destroy(go_Content.transform.GetChild(i).gameObject);
        }
        List<WorldMapReplayData> reportsToShow = replaySystem.replayList;
        for (int i = 0; i < reportsToShow.Count; i++) {
            GameObject go = Instantiate(replayItem);
            new SetParentJob(go.transform, go_Content.transform).exe();
            go.transform.localScale = Vector3.one;
            ReplayItem item = go.GetComponent<ReplayItem>();
            WorldMapReplayData replayItemData = reportsToShow[i];
            // These fields are set before setdataWorldMapRevenge, which uses raidResParent when a
            // battle result is false.
            item.dialog = gameObject;
            item.raidResPanel = raidResPanel;
            item.contentPanel = raidResContent;
            item.raidResParent = raidResPanel.transform.parent.gameObject;
            item.setdataWorldMapRevenge(replayItemData);
        }
    }
}

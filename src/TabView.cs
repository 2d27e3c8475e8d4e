/*
 * Runs a tab strip in which each TabController pairs a TabButton with a content object. Clicking a
 * button raises that controller's onSelectTab event, and TabView handles it by selecting that tab
 * and deselecting all others. Start wires every controller, then selects startedTabIndex, which
 * must be a valid index into tabControllers.
 */
using System;
using UnityEngine;
using UnityEngine.Events;


[DisallowMultipleComponent]
public class TabView : MonoBehaviour {


    [SerializeField]
    private TabController[] tabControllers;
    [SerializeField]
    private int startedTabIndex;


    void Start() {
        foreach (var tabController in tabControllers) {
            tabController.init();
            tabController.onSelectTab.AddListener(onSelectTab);
        }
        onSelectTab(tabControllers[startedTabIndex]);
    }

    void onSelectTab(TabController selectedTab) {
        foreach (var tabController in tabControllers) {

            // The comparison is by reference, so only the clicked controller is selected and only
            // its content stays active.
            tabController.setSelected(selectedTab == tabController);

        }
    }


    [Serializable]
    public class TabController {

        [SerializeField]
        private TabButton tabButton;

        [SerializeField]
        private GameObject tabContent;

        /// <summary>
        /// Readonly, so the listeners added in TabView.Start cannot be dropped by replacing the
        /// event.
        /// </summary>
        public readonly OnSelectTab onSelectTab = new OnSelectTab();

        public void init() {
            tabButton.button.onClick.AddListener(delegate {
                onSelectTab.Invoke(this);
            });
        }

        public void setSelected(bool isSelect) {
            tabButton.isSelected = isSelect;
            tabContent.SetActive(isSelect);
        }

        public class OnSelectTab : UnityEvent<TabController>{}

    }

}

/*
 * Base class for one shop tab. A subclass fills list_prefab and sets state to 0. Update then polls
 * until every prefab is loaded, instantiates one hidden item per prefab under content, lets the
 * adapter fill each item by index, and settles at state 2. New items appear only if the tab was
 * already chosen through show. hide also resets the horizontal scroll, and updateAfterHandleServer
 * refills item data and shows the items.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class ShopDialogAdapter : MonoBehaviour
{
    private bool isChoose = false;
    public IShopDialogAdapter adapter;
    public Button myTabButton;
    public Transform content;
    public ScrollRect scroll;
    public List<PrefabDefine> list_prefab = new List<PrefabDefine>();
    /// <summary>
    /// -1 means not yet initialised, 0 waiting for prefabs, 1 ready to build, and 2 built.
    /// </summary>
    public int state = -1;
    public bool isInit = false;
    public List<IPayItem> itemList = new List<IPayItem>();

    public virtual void init()
    {
    }

    void initItems()
    {
        GameObject item;
        IPayItem itemScript;
        for (int i = 0; i < list_prefab.Count; i++)
        {
            // Item i comes from prefab i, so itemList keeps list_prefab's order, and that order is
            // the index passed to the adapter.
            item = Instantiate(list_prefab[i].prefab);
            item.transform.SetParent(content, false);
            itemScript = item.GetComponent<IPayItem>();
            itemScript.hide();
            itemList.Add(itemScript);
        }
    }

    void initItemDatas()
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            // Here the index is zero-based, unlike the prefab loop in subclass init, which starts
            // at 1.
            adapter.setItemData(itemList[i], i);
        }
    }

    public void updateAfterHandleServer()
    {
        initItemDatas();
        showListItem();
    }

    void Update()
    {
        if (state == 0)
        {
            state = 1;
            if (isLoadedPrefab() == false)
            {
                // Falls back to 0 so the load check repeats on the next frame.
                state = 0;
            }
        }
        else if (state == 1)
        {
            state = 2;
            initItems();
            initItemDatas();
            // A tab that is not chosen keeps its new items hidden until show is called.
            if (isChoose == true)
            {
                showListItem();
            }
        }
    }

    public bool isLoadedPrefab()
    {
        for (int i = 0; i < list_prefab.Count; i++)
        {
            if (list_prefab[i].prefab == null)
            {
                return false;
            }
        }

        return true;
    }

    void hideListItem()
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].hide();
        }
    }

    void showListItem()
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].show();
        }
    }

    public void show()
    {
        isChoose = true;
        gameObject.SetActive(true);
        showListItem();
    }

    public void hide()
    {
        isChoose = false;
        gameObject.SetActive(false);
        hideListItem();
        if (scroll != null)
        {
            // The scroll goes back to the left edge, so the tab reopens at its first item.
            scroll.horizontalNormalizedPosition = 0;
        }
    }
}

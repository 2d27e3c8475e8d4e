/*
 * Runs the shop dialog as a lazily created singleton built from a Resources prefab. Update drives
 * a three-step state machine. It waits until every entry in list_prefab has a loaded prefab, then
 * instantiates one hidden item per prefab under content_Transform, lets shopAdapter fill each item
 * by its index, and reveals the items one by one. MoveUp and MoveDown slide the first child in and
 * out, and closeDialog ends with the object destroyed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NewShopDialog : MonoBehaviour 
{

    public int itemCount { get; private set; }

    private IShopDialogAdapter shopAdapter;

    public List<IPayItem> itemList { get; private set; }

    public Transform content_Transform;

    /// <summary>
    /// 0 means waiting for prefabs, 1 means ready to build items, and 2 means built; nothing
    /// happens in state 2.
    /// </summary>
    private int state = 0;

    private bool isShow = false;

    private static NewShopDialog ins;

    [HideInInspector]
    public RectTransform myTransform;

    private string pathAnim = "Prefabs/Dialogs/ShopDialog/Item_New_Shop/Anim/PayItem";

    private List<PrefabDefine> list_prefab = new List<PrefabDefine>();
    /// <summary>
    /// Creates the dialog only when no live instance exists. Once that object is destroyed, Unity's
    /// null check is true again and a new one is loaded.
    /// </summary>
    public static NewShopDialog getIns()
    {
        if (ins == null)
        {
            GameObject prefab = Resources.Load<GameObject>("Prefabs/Dialogs/ShopDialog/ShopDialog");
            if (prefab == null)
            {
                Debug.LogErrorFormat("Cannot load prefab for shop dialog.");
            }
            GameObject obj = (GameObject)Instantiate(prefab);
            obj.name = "ShopDialog";
            ins = obj.GetComponent<NewShopDialog>();
            ins.myTransform = (RectTransform)ins.transform;
        }
        return ins;
    }

    void Update()
    {
        // An empty list_prefab passes this check at once, which produces a dialog with no items.
        if (state == 0)
        {
            state = 1;
            for (int i = 0; i < list_prefab.Count; i++)
            {
                if (list_prefab[i].prefab == null)
                {
                    state = 0;
                }
            }
        }
        else if (state == 1)
        {
            state = 2;
            // Items must exist before data is set, because initItemDatas walks itemList and passes
            // each position to the adapter as the slot index.
            initItems();
            initItemDatas();

            StartCoroutine(showItemFXs());
        }
    }

    void initItems()
    {
        if (itemList == null)
        {
            itemList = new List<IPayItem>();
        }
        GameObject prefab;
        for (int i = 0; i < list_prefab.Count; i++)
        {
            prefab = (GameObject)Instantiate(list_prefab[i].prefab);
            prefab.transform.SetParent(content_Transform, false);
            new SetParentJob(prefab.transform, content_Transform, false, false).exe();
            // Items stay inactive here until showItemFXs calls show on them.
            prefab.SetActive(false);
            IPayItem item = prefab.GetComponent<IPayItem>();
            itemList.Add(item);
        }
    }

    void initItemDatas()
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            shopAdapter.setItemData(itemList[i], i);
        }
    }

    IEnumerator showItemFXs()
    {
        var show = Resources.Load<RuntimeAnimatorController>(pathAnim);

        int index = 0;
        while (index < itemList.Count)
        {
            itemList[index].show();

            if (itemList[index].animator != null)
            {
                itemList[index].animator.runtimeAnimatorController = show;
                itemList[index].animator.Play("Show");
            }
            index++;
            // With 0.07 s per step, the tenth item starts 0.63 s after the first.
            yield return new WaitForSeconds(0.07f);
        }
    }

    #region Moving
    /// <summary>
    /// Drops the first child 50 units, lerps it back up over 0.1 s, and at the end snaps it to the
    /// exact start position.
    /// </summary>
    public IEnumerator MoveUp()
    {
        Transform child = this.gameObject.transform.GetChild(0);
        Vector3 v = child.position;
        child.position = new Vector3(v.x, v.y - 50);
        Vector3 currentPos = child.position;
        float maxtime = 0.1f;
        float startTime = Time.time;
        float value = v.y - child.position.y;
        while (Time.time <= startTime + maxtime)
        {
            // A Lerp from 0 to 1 just clamps the elapsed fraction to that range.
            float result = Mathf.Lerp(0.0f, 1.0f, (Time.time - startTime) / maxtime);
            child.position = new Vector3(currentPos.x, currentPos.y + value * result);
            yield return null;
        }
        child.position = v;
    }

    public void closeDialog()
    {
        // Disabling the Button blocks further clicks during the 0.2 s exit before the object is
        // destroyed.
        gameObject.GetComponent<Button>().interactable = false;
        StartCoroutine(MoveDown());
    }
    

    IEnumerator MoveDown()
    {
        Transform child = this.gameObject.transform.GetChild(0);
        Vector3 v = new Vector3(child.position.x, child.position.y - 100);
        Vector3 currentPos = v;
        float maxtime = 0.2f;
        float startTime = Time.time;
        float value = child.position.y - v.y;
        while (Time.time <= startTime + maxtime)
        {
            float result = Mathf.Lerp(0.0f, 1.0f, (Time.time - startTime) / maxtime);
            currentPos.y = currentPos.y - value * result;
            child.position = new Vector3(currentPos.x, currentPos.y);
            yield return null;
        }
        Destroy(this.gameObject);
    }
    #endregion
}

/*
 * Shows one scroll slot. show either turns on a default placeholder or moves the given rune object
 * under parent and displays its TouchHandleRune number as the use count.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 卷軸信息管理
/// </summary>
public class ScoutRuneUnit : MonoBehaviour {
    public Transform parent;
    public GameObject defaultGo;
	public Text useCount;

	public void clear()
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            Destroy(parent.GetChild(i).gameObject);
        }
    }
    public void show(GameObject go=null)
    {
        gameObject.SetActive(true);
        // Clearing first keeps at most one shown rune under parent; Unity's Destroy is deferred,
        // so childCount stays stable while looping.
        clear();
        if (go == null)//default
        {
            defaultGo.SetActive(true);
			useCount.enabled = false;
        }
        else
        {
			defaultGo.SetActive(false);
			useCount.enabled = true;

			int number = go.GetComponent<TouchHandleRune>().number;
			useCount.text = string.Format(number.ToString());
			go.GetComponent<LayoutElement>().enabled = false;
            go.transform.SetParent(parent, false);

        }
    }
    public void hide()
    {
        gameObject.SetActive(false);
    }
}

/*
 * Instantiates the prefab at prefabPath under parent on each click, keeping its local layout.
 * Every click adds another instance.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
[DisallowMultipleComponent]
public class NewPrefabButton : MonoBehaviour
{
    [SerializeField] private string prefabPath;
    [SerializeField] private Transform parent;

    void Start()
    {
        GetComponent<Button>().onClick.AddListener(() =>
        {
            var item = Resources.Load<GameObject>(prefabPath);
            var clanMemberActionObj = Instantiate(item);
            clanMemberActionObj.transform.SetParent(parent, false);
        });
    }
}

/*
 * Shows a popup effect with an icon and a caption. show loads the prefab from Resources, parents
 * it under the overlay canvas, fills it in and returns its script. While alive, it moves itself to
 * the last sibling every frame so it draws above the others. Disabling it, and not only calling
 * destroy, removes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class EffectGetRewardEvent : MonoBehaviour
{

    const string PREFAB_PATH = "Prefabs/EventWorldCup/EffectWorldCup";

    public Image icon;
    public Text text;

    public static EffectGetRewardEvent show(Sprite icon, string text)
    {
        GameObject prefab = (GameObject)Resources.Load(PREFAB_PATH);
        GameObject go = Instantiate(prefab);
        new SetParentJob(go.transform, OverlayCanvasController.getIns().transform, false, false).exe();

        EffectGetRewardEvent effectScript = go.GetComponent<EffectGetRewardEvent>();
        effectScript.setData(icon, text);
        return effectScript;
    }

    public void setData(Sprite icon, string text)
    {
        this.icon.sprite = icon;
        this.text.text = text;
    }

    void Update()
    {
        transform.SetAsLastSibling();
    }

    void OnDisable()
    {
        Destroy(gameObject);
    }

    public void destroy()
    {
        Destroy(gameObject);
    }
}

/*
 * Loads the mystical merchant prefab asynchronously on Start, whether or not the game is
 * connected. It then instantiates the merchant under this object once and walks it from the start
 * point to the stand point with iTween. There is no exit movement and no completion callback.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

[DisallowMultipleComponent]
public class MysticalMerchantHomeSceneController : MonoBehaviour
{
    [SerializeField] private Transform initTransform;
    [SerializeField] private Transform standTransform;

    [Header("For Debug.")]
    [SerializeField] private MysticalMerchant mysticalMerchant;

    private ResourceRequest resourceRequest;

    void Start()
    {

        resourceRequest = Resources.LoadAsync("Prefabs/Buildings/MysticalMerchant/MysticalMerchant");
    }

    void Update()
    {
        // Polled every frame until the async load completes. Clearing the request makes the
        // merchant spawn only once.
        if (resourceRequest != null && resourceRequest.isDone)
        {
            this.onMysticalMerchantPrefabLoaded(resourceRequest.asset as GameObject);
            resourceRequest = null;
        }
    }

    private void onMysticalMerchantPrefabLoaded(GameObject prefab)
    {
        var go = GameObject.Instantiate(prefab) as GameObject;
        // Parented with worldPositionStays false, then placed at the start point in world space.
        go.transform.SetParent(transform, false);
        go.transform.position = initTransform.position;

        mysticalMerchant = go.GetComponent<MysticalMerchant>();

        moveMysticalMerchantIn();
    }

    private void moveMysticalMerchantIn()
    {
        var go = mysticalMerchant.gameObject;
        var t = new Hashtable();
        // Moves to standTransform in a straight line at speed 0.9, with nothing run when the move
        // ends.
        t.Add("position", standTransform);
        t.Add("speed", 0.9f);
        t.Add("easetype", iTween.EaseType.linear);
        iTween.MoveTo(go, t);
    }
}

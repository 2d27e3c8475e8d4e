/*
 * Loads a list of prefabs asynchronously at start and, once every request has completed, calls
 * startCreateSkypeObject repeatedly at an interval of bornSpeed seconds. Update moves each
 * finished asset into doneRequests and drops its request. Start also picks a random starting side
 * with even odds.
 */
using System.Collections.Generic;
using UnityEngine;

[DisallowMultipleComponent]
public class SkypeController : MonoBehaviour
{
    [SerializeField]
    private Transform leftTransform;

    [SerializeField]
    private Transform rightTransform;

    [SerializeField]
    private Transform topTransform;
    
    [SerializeField]
    private Transform bottomTransform;

    private string[] prefabPaths = new string[]{
    };

    List<ResourceRequest> resourceRequests = new List<ResourceRequest>();
    List<GameObject> doneRequests = new List<GameObject>();
    private float bornSpeed = 1f;

    List<Transform> movingTransforms = new List<Transform>();
    private bool startFromLeft = true;

    void Start()
    {
        // Range(0, 100) yields 0 through 99, so values below 50 give exactly even odds.
        startFromLeft = Random.Range(0, 100) < 50;

        foreach (var path in prefabPaths) {
            var request = Resources.LoadAsync(path);
            resourceRequests.Add(request);
        }
    }

    void Update()
    {
        if (resourceRequests.Count > 0) {
            for (int i=0;i < resourceRequests.Count;++i) {
                if (resourceRequests[i].isDone) {
                    doneRequests.Add(resourceRequests[i].asset as GameObject);
                }
            }

            resourceRequests.RemoveAll(obj => obj.isDone);

            // The repeat starts once, on the frame the last pending request completes; after that
            // the outer count check skips all work.
            if (resourceRequests.Count == 0) {
                loadPrefabDone();
            }
        }
    }

    void loadPrefabDone()
    {
        InvokeRepeating("startCreateSkypeObject", 0f, bornSpeed);
    }

    void startCreateSkypeObject()
    {
    }
}

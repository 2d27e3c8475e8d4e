/*
 * Each frame, shows only the street objects whose x position lies between the left and right limit
 * transforms, inclusive at both ends.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class StreetController : MonoBehaviour
{

    [SerializeField]
    private Transform leftLimit;

    [SerializeField]
    private Transform rightLimit;

    [SerializeField]
    private Transform[] streets;

    void Start()
    {
    }

    void Update()
    {
        for(int i=0;i < streets.Length;i++)
        {
            streets[i].gameObject.SetActive(streets[i].position.x >= leftLimit.position.x
                && streets[i].position.x <= rightLimit.position.x);
        }
    }
}

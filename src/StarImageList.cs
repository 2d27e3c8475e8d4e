/*
 * Lights the first stars of a row, up to a count, and dims the rest.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class StarImageList : MonoBehaviour {

    [SerializeField]
    private StarImage[] starImages;

    public int lightStarCount {
        set {
            for (int i = 0; i < starImages.Length; i++) {
                // With 5 stars and a value of 3, indexes 0 to 2 light and 3 and 4 dim. Zero or
                // less dims all of them.
                starImages[i].isLight = i < value;
            }
        }
    }
}

/*
 * Lights or dims a star by swapping the sibling Image's sprite between two atlas sprites.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
[RequireComponent(typeof(Image))]
public class StarImage : MonoBehaviour {

	public Image image {
		get {
			return GetComponent<Image> ();
		}
	}

	public bool isLight {
		set {
			image.sprite = value ? UIAtlas.star : UIAtlas.starHide;
		}
	}

}

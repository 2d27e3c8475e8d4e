using UnityEngine;

public class FixLayoutBG : MonoBehaviour {
	public int height;
	public int width;
	public RectTransform rect;
	private float fimage;

	public void Start(){
		fimage = (float)width / (float)height;
		float fParent = ((float)rect.rect.width) / (float)((float)rect.rect.height);
		// For an image of 200x100 (ratio 2.0) in a parent with ratio 1.5, the width becomes 1.5
		// times the parent width.
		if (fimage > fParent) {
			rect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal,rect.rect.width * ( 1+ fimage-fParent));
		} else {
			rect.SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, rect.rect.height * (1 + fParent - fimage));
		}
	}
}

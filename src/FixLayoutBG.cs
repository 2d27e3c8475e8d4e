using UnityEngine;

public class FixLayoutBG : MonoBehaviour {
	public int height;
	public int width;
	public RectTransform rect;
	private float fimage;

	public void Start(){
		fimage = (float)width / (float)height;
		float fParent = ((float)rect.rect.width) / (float)((float)rect.rect.height);
		// For an image of 200x100 (ratio 2.0) in a parent with ratio 1.5, the width becomes 2.0/1.5
		// (about 1.33) times the parent width.
		if (fimage > fParent) {
			rect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal,rect.rect.width * ( fimage / fParent));
		} else {
			rect.SetSizeWithCurrentAnchors (RectTransform.Axis.Vertical, rect.rect.height * (fParent / fimage));
		}
	}
}

/*
 * Spawns a tooltip from a Resources prefab under the overlay canvas, sets its text and places it
 * at an icon's screen position. The static showInfo is the entry point: it calls setText and then
 * the Transform overload of setPosition. That overload picks a TextAnchor from the icon's x
 * position and passes it to the anchor overload, which sets the pivot, position and layout
 * alignment. An optional rotate mirrors the popup vertically.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class InfoPopupV2 : MonoBehaviour
{
    public Text text;
    public Image icon;
    public Transform content;

    public VerticalLayoutGroup veriLayout;


    private void setText(string str)
    {
        text.text = str;
    }

    private void setPosition(TextAnchor anchor, Vector3 v)
    {
        var width = ((RectTransform)content).rect.width / 2;
        // A pivot at (0.1, 1) keeps the popup's top edge at the point and lets it grow mostly
        // rightward, and (0.9, 1) lets it grow leftward. MiddleCenter leaves the prefab's pivot
        // unchanged.
        if (anchor == TextAnchor.MiddleLeft || anchor == TextAnchor.LowerLeft || anchor == TextAnchor.UpperLeft)
        {
            ((RectTransform)content).pivot = new Vector2(0.1f, 1f);
        }
        else if (anchor == TextAnchor.MiddleRight || anchor == TextAnchor.LowerRight || anchor == TextAnchor.UpperRight)
        {
            ((RectTransform)content).pivot = new Vector2(0.9f, 1f);
        }
		content.position = v;
		// The layout group's alignment follows the chosen anchor, so the children lean to the same
		// side as the pivot.
		veriLayout.childAlignment = anchor;


    }

    private void setPosition(Transform transform)
    {
        var position = transform.position;
        // Screen.width / 3 is integer division before the double multiply. At a width of 1920, x
        // above 1408 picks UpperRight, x below 512 picks UpperLeft, and anything between is
        // centred.
        var isTop = position.y > Screen.height / 3 * 2.2;
        {
            if (position.x > Screen.width / 3 * 2.2)
            {
                setPosition(TextAnchor.UpperRight, transform.position);
            }
            else if(position.x < Screen.width / 3 * 0.8)
				setPosition(TextAnchor.UpperLeft, transform.position);
			else
				setPosition(TextAnchor.MiddleCenter, transform.position);
        }
    }

    private void rotate()
    {
        // Both the content and its text child get a y scale of -1. The net y scale of the text is
        // therefore 1, so the popup is mirrored but the text still reads upright.
        content.transform.localScale = new Vector3(1f,-1f,1f);
        text.transform.localScale = new Vector3(1f,-1f,1f);
    }

    public static InfoPopupV2 showInfo(Transform iconTransform, string str, bool isRotale = false)
    {
        var popup = Resources.Load<GameObject>("Prefabs/Dialogs/InfoDialog/InfoPopUpV2");
        var dialog = UnityEngine.Object.Instantiate(popup);
        // Passing false to SetParent keeps the prefab's local layout values instead of preserving
        // its world position.
        dialog.transform.SetParent(OverlayCanvasController.getIns().transform, false);

        var script = dialog.GetComponent<InfoPopupV2>();
        script.setText(str);
        script.setPosition(iconTransform);
        if (isRotale)
        {
            script.rotate();
        }

        return script;
    }
}

/*
 * Opens the shop dialog of the configured type under the overlay canvas when this object's Button
 * is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShowShopDialogByTypeAction : MonoBehaviour
{
		public ShopDialog.TypeShop type;
		public Button button;

		void Start ()
		{ 
				// Overwrites any Inspector assignment.
				button = GetComponent<Button> ();
				button.onClick.AddListener (() => {
                                      clicked();
                                });
		}

		public void clicked ()
		{
				ShopDialog.getIns ().show (OverlayCanvasController.getIns ().transform, type);
		}
	
}

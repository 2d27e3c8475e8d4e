/*
 * Shows a special-offer purchase dialog. showDalog loads the prefab from Resources, attaches it
 * under the given parent and fills its texts from a PaymentProduct whose data holds a diamond
 * count and two durations. buy starts the in-app payment for that same product, so setData must
 * have run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpecialOfferDialog : MonoBehaviour {

	public static string PREFAB_PATH = "Prefabs/Dialogs/SpecialOfferDialog/SpecialOfferDialog";

	[Header("Tilte & Desc, Note")]
	public Text text_tilte;
	public Text text_desc;
	public Text text_note;
	
	[Header("Value & Info")] // القيمة & المعلومات
	public Text value_diamond;
	public Text value_reinforce;
	public Text value_builder;

	public Text info_diamond;
	public Text info_reinforce;
	public Text info_builder;

	[Header("Price & x6 value")]
	public Text text_price;
	public Text x6Value;

	private PaymentProduct product;
	private IPayItem payItem;

	public static SpecialOfferDialog showDalog(Transform parent, PaymentProduct product, IPayItem item) {
		GameObject prefab = (GameObject)Resources.Load (PREFAB_PATH, typeof(GameObject));
		GameObject newDialog = (GameObject)GameObject.Instantiate (prefab);
		// Passing false keeps the prefab's local layout under the new parent instead of its world
		// position.
		newDialog.transform.SetParent (parent, false);

		SpecialOfferDialog offerDialog = newDialog.GetComponent<SpecialOfferDialog> ();
		offerDialog.setData (product, item);
		return offerDialog;
	}

	public void setData(PaymentProduct product, IPayItem item)
	{
		this.product = product;
		this.payItem = item;

		// The product is stored first because every setter below reads it.
		setNote();

        setDiamond();
        setReinforce();
        setBuilder();

        setPrice();
    }

	void setReinforce(){
		// The stored value is divided by 1000 before formatting, e.g. 7200000 becomes 7200.
		value_reinforce.text = GameUtils.formatDateTime (this.product.data.GetLong("reinforcement") / 1000, false);
	}

	void setBuilder(){
		value_builder.text = GameUtils.formatDateTime (this.product.data.GetLong("builder") / 1000, false);
	}
	void setDiamond(){
		value_diamond.text = this.product.data.GetInt (ResourceType.diamond.ToString()).ToString();
	}

	void setNote(){
		// Fixed English text with only the localized price inserted.
		text_note.text = "Royal Pack worth " + this.product.localizedPriceString + " x 6";
	}

	void setPrice(){
		text_price.text = this.product.localizedPriceString;
	}

	/// <summary>
	/// Hands the dialog's own GameObject to the payment along with the product.
	/// </summary>
	public void buy(){
		new IAPSpecialOfferPayment(this.product, this.gameObject).pay();
	}
}

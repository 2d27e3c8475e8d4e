/*
 * Shows one material item bought with diamonds. setData fills the name, a price coloured red or
 * white by whether isEnoughDiamond accepts it, and an icon chosen from the product id. A click
 * opens the shared confirm dialog, and _buyCustom runs the diamond purchase for the stored
 * product.
 */
using Sfs2X.Entities.Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class MaterialPayItem : IPayItem
{
    public const string PREFAB_PATH = "Prefabs/Dialogs/ShopDialog/Item_New_Shop/ItemMaterial/ItemMaterial";

    public TextMeshProUGUI nameText;
    public TextMeshProUGUI priceText;
    public Image iconMat;
    public Button button;
    
    private string idMaterial;

    private void Start()
    {
        // Takes the Button on this object, replacing any inspector value, and routes its clicks to
        // onClick.
        button = GetComponent<Button>();
        button.onClick.AddListener(() =>
        {
            onClick();
        });
    }

    public override void setData(PaymentProduct product)
    {
        this.product = product;
        ISFSObject isfsObject = product.data;
        idMaterial = getIdMaterial();
        setImage();
        price = (int)product.localizedPrice;
        string priceString = product.localizedPrice.ToString();
        // The colour is decided once per setData call and is not refreshed if the balance changes
        // later.
        if (!SmartFoxConnection.isEnoughDiamond(price))
        {
            priceString = "<color=red>" + priceString + "</color>";
        }
        else
        {
            priceString = "<color=white>" + priceString + "</color>";
        }
        priceText.text = priceString;
        nameText.text = product.localizedTitle;
    }

    protected override void onClick()
    {
        base.onClick();
        ShopConfirmDialogAdapter adapter = new ShopConfirmDialogAdapter(this);
        InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
    }

    protected override void _buyCustom()
    {
        new BuyItemByDiamondPaymentAction(product, this).pay();
    }
    
    
    string getIdMaterial()
    {
        // Strips the bundle id and splits on dots, dropping empty parts. A remainder of ".a.b.7"
        // gives three parts and yields "7", so the sprite is "Material7". Any other part count
        // yields an empty id.
        string result = product.id.Replace(ClientInfo.getIns().bundleId, string.Empty);
        string[] data = result.Split(new string[] { "." }, System.StringSplitOptions.RemoveEmptyEntries);
        if (data.Length == 3)
        {
            return data[2];
        }
        
        return string.Empty;
    }

    void setImage()
    {
        // With an empty id the icon keeps its prefab sprite.
        if (!idMaterial.Equals(string.Empty))
        {
            iconMat.sprite = AtlasController.instance.materialAtlas.getSpriteByName("Material" + idMaterial);
        }
    }
}

/*
 * Builds and drives a chest purchase dialog. setData stores the product and its pay item, then
 * fills in the chest icon and price, the reward preview and the localized labels, reading the
 * product's data object as it goes. The preview reads a gold range, a set of material counts and a
 * set of gem counts, and creates one row from the chestItemSale prefab for each under the matching
 * content container. clickOn handles taps: the info panel clone closes the dialog, and the buy
 * button starts a payment with the stored product and pay item. setData must run before a buy tap,
 * since the payment uses the fields it sets.
 */
using System;
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class OpenChest : BaseDialog {

    public GameObject chestItemSale;
    public GameObject resouce_content;
    public GameObject material_content;
    public GameObject gem_content;
    public GameObject ChestInfo;
    public Button buyButton;

    public List<Sprite> chestIcon;
    public Sprite powerstone;
    public Sprite coin;
    public Sprite bread;

    [Header("Text Language")]
    public Text magicalChestText;
    public Text resourceText;
    public Text materialText;
    public Text gemText;

    private String key;
    private ISFSObject chestData;
    private GameObject parent;
    private String itemId;
    private PaymentProduct product;
    private ChestPayItem chestPayItem;

    /// <summary>
    /// Stores chestData and itemId before the show methods run, because showImageChest and
    /// showItemSale read both fields.
    /// </summary>
    public void setData(PaymentProduct product, ChestPayItem chestPayItem) {
        this.product = product;
        this.chestPayItem = chestPayItem;
        this.chestData = product.data;
        this.itemId = product.id;

        this.showImageChest();
        this.showItemSale();        
        this.showLanguageDialog();
    }

    private void showLanguageDialog() {
        this.magicalChestText.text = new MagicalChestLanguage().getText();
        this.resourceText.text = new ResourceLanguage().getText();
        this.materialText.text = new MaterialLanguage().getText();
        this.gemText.text = new GemLanguage().getText();
    }

    private void showImageChest() {
        String key = this.itemId;
        // Keeps only the digits of the id, so an id such as "chest2" gives 2 and selects
        // chestIcon[1]. int.Parse throws if the id has no digits, and chestIcon needs at least
        // that many sprites.
        String itemIdDigits = new string(key.Where(char.IsDigit).ToArray());
        int itemIdNum = int.Parse(itemIdDigits);

        int price = this.chestData.GetInt("price");
        String unit = this.chestData.GetUtfString("unit");

        base.gameObject.transform.Find("Panel/ChestIcon").GetComponent<Image>().sprite = this.chestIcon[itemIdNum - 1];
        // Concatenating with an empty string turns the int price into the label text.
        base.gameObject.transform.Find("Panel/BuyButton/Price").GetComponent<Text>().text = string.Empty + price;

        // Only the "power_stone" unit swaps the price icon; any other unit keeps the sprite
        // already on the prefab.
        if (unit.Equals("power_stone"))
            base.gameObject.transform.Find("Panel/BuyButton/Icon").GetComponent<Image>().sprite = this.powerstone;

    }

    public void clickOn(GameObject go) {
        SoundEffectController.spawn0(SoundType.Button, false);
        // Unity names instantiated copies with a "(Clone)" suffix, so this matches a spawned info
        // panel, not a scene object.
        if (go.name.Equals("ChestInfoPanel(Clone)")) {
            Destroy(base.gameObject);
        } else if (go.name.Equals("BuyButton")) {
            new BuyChestPaymentAction(product, chestPayItem).pay();
            Destroy(ChestInfo);
        }
    }

    private void showItemSale() {
        // The array holds exactly two values, a minimum and a maximum. A gold_range with more than
        // two entries throws here, and one with fewer leaves the missing slots at zero.
        int[] resource = new int[2];
        ISFSArray gold_range = chestData.GetSFSArray("gold_range");        
        for (int i = gold_range.Count - 1; i >= 0; i--) {
            resource[i] = gold_range.GetInt(i);
        }
        ISFSObject materials = chestData.GetSFSObject("materials");
        ISFSObject gems = chestData.GetSFSObject("gems");

        spawnResource(resource);
        spawnMaterial(materials);
        spawnGem(gems);
    }

    private void spawnResource(int[] resource) {
        // For example, a range of 1500 and 25000 is shown as "1K-25K".
        string value = formatNumber(resource[0]) + "-" + formatNumber(resource[1]);
        spawnItemSale(coin, value, resouce_content);
    }

    /// <summary>
    /// Integer division truncates: 999 stays "999", 1500 becomes "1K", and 2500000 becomes "2M".
    /// </summary>
    private string formatNumber(int value) {
        if (value < 1000)
            return value.ToString();
        else if (value < 1000000)
            return value / 1000 + "K";
        else
            return value / 1000000 + "M";
    }

    private void spawnMaterial(ISFSObject material) {
        string[] materialKeys = material.GetKeys();        
        // Walks the keys in reverse of GetKeys order, so rows appear in that reversed order.
        for (int i = materialKeys.Length - 1; i > -1; i--) {
            String key = materialKeys[i];            
            int value = material.GetInt(key);            
            // Each material sprite is looked up by its key prefixed with "Material".
            Sprite spr = AtlasController.instance.materialAtlas.getSpriteByName("Material"+key);
            spawnItemSale(spr, string.Empty + value, material_content);
        }
    }

    private void spawnGem(ISFSObject gem) {
        string[] gemKeys = gem.GetKeys();
        for (int i = gemKeys.Length - 1; i > -1; i--) {
            String key = gemKeys[i];
            int value = gem.GetInt(key);
            // Gem keys are numeric strings; int.Parse throws on any key that is not a number.
            string path = RuneManager.getGemPath(int.Parse(key));
            Sprite spr = AtlasController.instance.runeAtlas.getSpriteByName(path);            
            spawnItemSale(spr, string.Empty + value, gem_content);
        }
    }

    private void spawnItemSale(Sprite icon, string value, GameObject content) {
        GameObject _item = Instantiate(chestItemSale);
        new SetParentJob(_item.transform, content.transform, false, false).exe();
        // Scale is reset after parenting so each row shows at its prefab size inside the
        // container.
        _item.transform.localScale = Vector3.one;
        _item.transform.Find("Value").GetComponent<Text>().text = value;
        _item.transform.Find("Icon").GetComponent<Image>().sprite = icon;
    }

}

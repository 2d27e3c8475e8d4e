/*
 * Shows a dialog offering to fill food storage with diamonds. setData must run first: it stores
 * the food amount, sets the translated texts and shows the diamond price. buyFood then either
 * opens the resource shop when diamonds fall short, or asks GlobalService to buy food, records a
 * tracking event and destroys the dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyFullFoodDialog : BaseDialog {
    public Button buyButton;
    public Text priceText;
    public Image diamondImage;

    [Header("Text Language")]
    public Text title_text;
    public Text note_text;

    private bool enoughDiamond;
    private int costLost;

    /// <summary>
    /// Keeps the food amount for a later buyFood call and converts it to a diamond price that is
    /// written into priceText.
    /// </summary>
    public void setData(int costLost) {
        this.costLost = costLost;
        setLanguage4Dialog();
        int exchangeGems = GameUtils.exchangeFood2Diamond(costLost);
        enoughDiamond    = SmartFoxConnection.isEnoughDiamond(exchangeGems);
        if (enoughDiamond) {
            diamondImage.gameObject.SetActive(true);
            priceText.text         = "" + exchangeGems;
        }
        else {
            diamondImage.gameObject.SetActive(true);
            priceText.text         = "" + exchangeGems;
        }
    }

    public void buyFood() {
        int diamond = GameUtils.exchangeGold2Diamond(costLost);

        if (!SmartFoxConnection.isEnoughDiamond(diamond)) {
            ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Resource);
        }
        else {
            buyFoodByDiamond();
        }
    }

    void buyFoodByDiamond() {
        GlobalService.buyFood();
        new BuyFoodByDiamondTracking().tracking();
        Destroy(gameObject);
    }

    /// <summary>
    /// Only a GameObject named CloseButton closes the dialog; clicks from any other object are
    /// ignored.
    /// </summary>
    public void clickOn(GameObject go) {
        if (go.name.Equals("CloseButton")) {
            Destroy(gameObject);
        }
    }

    private void setLanguage4Dialog() {
        title_text.text = new TitleBuyFullFoodLanguage().getText();
        note_text.text  = new NoteBuyFullFoodLanguage().getText();
    }
}

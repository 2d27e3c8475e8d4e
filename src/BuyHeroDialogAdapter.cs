/// <summary>
/// Supplies the instant-purchase dialog for a hero: a fixed title and prompt, the stored diamond
/// cost as button text, and a click that asks the home scene to buy.
/// </summary>
public class BuyHeroDialogAdapter : BaseInstantDialogAdapter
{
	private int cost;

	private int heroID;

	private int altarId;

	public BuyHeroDialogAdapter(int altarId, int heroID, int cost)
	{
		this.cost = cost;
		this.heroID = heroID;
		this.altarId = altarId;
	}

	public override string getTitle()
	{
		return "Buy Hero";
	}

	public override string getInfo()
	{
		return "Do you want to buy this hero with some diamonds";
	}

	public override string getButtonText()
	{
		return cost.ToString();
	}

	public override void onClickedButton()
	{
		// Passes the hero first and the altar second, the reverse of the constructor's order.
		HomeSceneController.instance.clientBuyHero(heroID, altarId);
	}
}

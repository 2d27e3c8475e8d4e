/// <summary>
/// Confirms finishing a hero item upgrade instantly. The caller supplies the diamond cost shown on
/// the button, plus the heroID, itemID, itemRare and itemLv that are passed unchanged to
/// HomeSceneController on click.
/// </summary>
public class HeroItemInstantDialogAdapter : BaseInstantDialogAdapter
{
		private int heroID;
		private int itemID;
		private int itemRare;
		private int itemLv;

		private int cost;


		public HeroItemInstantDialogAdapter (int cost,int heroID,int itemID,int itemRare,int itemLv)
		{ 
				this.itemID = itemID;
				this.heroID = heroID;
				this.itemRare = itemRare;
				this.itemLv = itemLv;
				this.cost = cost;
		
		}

		public override string getTitle ()
		{
				return new InstantUpgradeLanguage ().getText ();
		}

		public override string getInfo ()
		{
				return new DoYouWantInstantItemHeroLanguage ().getText ();
		}

		public override string getButtonText ()
		{
				return cost.ToString ();
		}

		public override void onClickedButton ()
		{

				HomeSceneController.instance.clientInstantHero (heroID,  itemID, itemRare, itemLv);
		}
}

/// <summary>
/// The special offer packs listed at the top of the diamond shop; once one is bought the offer is
/// gone for the rest of the session.
/// </summary>
public class SpecialOfferController {
	public static readonly SpecialOfferController instance = new SpecialOfferController();

	bool isBought;

	public bool isShowSpecialOffer { get; private set; }

	public void onHomeSceneShowed() {
		isShowSpecialOffer = !isBought;
	}

	public void buySuccess() {
		isBought = true;
		isShowSpecialOffer = false;
	}
}

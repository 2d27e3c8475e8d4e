/// <summary>
/// Default content for the spend-diamond dialog: title and note come from text objects, icon index
/// 0, empty resource and cost strings, and a confirm action that does nothing.
/// </summary>
public class BaseSpendDiamondDialogAdapter {
	public BaseSpendDiamondDialogAdapter() {
	}
	public virtual string getTitle() {
		return new TitleSpendDiamond().getText();
	}
	public virtual string getNote() {
		return new NoteSpendDiamond().getText();
	}
	public virtual int getIcon() {
		return 0;
	}
	public virtual string getMissingResource() {
		return string.Empty;
	}
	public virtual string getDiamondCost() {
		return string.Empty;
	}
	public virtual void onClick() {
	}
}

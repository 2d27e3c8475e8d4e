/// <summary>
/// Devastation tower upgrade title in four languages, each one formatting the stored level into its
/// sentence.
/// </summary>
public class TitleFireTowerUpgrade : BaseLanguageAdapter
{
	/// <summary>
	/// Target level, printed as given; for example, 4 yields "Upgrade Devastation Tower To Level
	/// 4".
	/// </summary>
	int b;

	public TitleFireTowerUpgrade (int b)
	{
		this.b = b;
	}

	protected override string getEnglishText ()
	{
		return string.Format ("Upgrade Devastation Tower To Level {0}", b);
	}

	protected override string getVietNamText ()
	{
		return  string.Format ("Nâng cấp trụ hủy diệt lên level {0}", b);
	}

	protected override string getDutchText ()
	{
		return  string.Format ("Upgrade verwoestingstoren naar niveau {0}", b);
	}

	protected override string getTurkishText ()
	{
		return string.Format ("Yıkım Kulesini {0}.Seviyeye geliştir", b);
	}
}

/*
 * Runs a mailbox dialog that lists social links or personal mails in a TableView and acts as that
 * table's data source. The selected tab button, stored in selectedGameObject, decides the row
 * count, row height and cell type each time the table reloads. Update waits until
 * MailBoxController reports it is initialised, then hides the loading overlay and reloads the
 * table once. The loading helpers animate dots after a localized loading label on a repeating
 * timer.
 */
using System;
using Sfs2X.Entities.Data;
using Tacticsoft;
using UnityEngine;
using UnityEngine.UI;

public class MailBox : BaseDialog, ITableViewDataSource
{
	[Header("Prefab")] public GameObject prefab_NewsItem = null;


	[Header("Other")] public MailPersonalItem prefab_PersonalItem;

	public MailSocialItem prefab_SocialItemFacebook;

	public MailSocialItem prefab_SocialItemReddit;

	public TableView m_TableView;

	public GameObject content;

	public GameObject selectedGameObject;


	[Header("Text")] public UnityEngine.UI.Text TitleMail;

	public UnityEngine.UI.Text text_News;

	public UnityEngine.UI.Text text_Personal;

	public UnityEngine.UI.Text text_Social;

	public UnityEngine.UI.Text loadingText;


	[Header("Sprite")] public Sprite facebook;

	public Sprite reddit;


	[Header("Panel")] public GameObject loadingPanel;

	/// <summary>
	/// Guards Update so the first reload after initialisation happens once; startLoading clears it
	/// to allow another.
	/// </summary>
	private bool isReloaded;


	[Header("Button")] public Button button_personal;

	public Button button_social;

	public Button button_news;


	private void Start()
	{
		TitleMail.text = new TitleMailBoxLanguage().getText();
		text_News.text = new NewsMailBoxLanguage().getText();
		text_Personal.text = new PersonalMailBoxLanguage().getText();
		text_Social.text = new SocialMailBoxLanguage().getText();
		// Invokes the social button's click listeners at start, so the dialog opens on its social
		// tab.
		button_social.onClick.Invoke();
	}

	
	private void Update()
	{
		// The table is only given its data source here once the controller has data, so rows are
		// not requested early.
		if (!isReloaded && MailBoxController.instance.isInit)
		{
			stopLoading();
			m_TableView.dataSource = this;
			m_TableView.ReloadData();
			isReloaded = true;
		}
	}

	private void updateNewsUI()
	{
	}

	private void updatePersonalUI()
	{
		m_TableView.dataSource = this;
		m_TableView.ReloadData();
	}

	private void updateSocialUI()
	{
		m_TableView.dataSource = this;
		m_TableView.ReloadData();
	}

	public void clickOn(GameObject go)
	{
		SoundEffectController.spawn0(SoundType.Button, false);
		// Tabs are told apart by GameObject name, and the same names are matched again in the data
		// source methods.
		if ("SocialButton".Equals(go.name))
		{
			selectedGameObject = go;
			updateSocialUI();
		}
		else if ("PersonalButton".Equals(go.name))
		{
			selectedGameObject = go;
			updatePersonalUI();
		}
		else if ("NewsButton".Equals(go.name))
		{
		}
	}

	private void startLoading()
	{
		isReloaded = false;
		loadingText.gameObject.SetActive(true);
		loadingPanel.SetActive(true);
		// Calls changeText immediately and then every 0.4 seconds until stopLoading cancels it by
		// the same method name.
		InvokeRepeating("changeText", 0f, 0.4f);
	}

	private void changeText()
	{
		var text = loadingText.text;
		text = text.Replace(new LoadingLanguge().getText(), string.Empty);
		// Stripping the label leaves only the dots: "" becomes ".", and so on up to "....."
		// (five), whose length 5 exceeds 4, so the next tick resets to the bare label.
		if (text.Length > 4)
		{
			loadingText.text = new LoadingLanguge().getText();
		}
		else
		{
			loadingText.text = new LoadingLanguge().getText() + text + ".";
		}
	}

	private void stopLoading()
	{
		loadingText.gameObject.SetActive(false);
		loadingPanel.SetActive(false);
		CancelInvoke("changeText");
	}


	public int GetNumberOfRowsForTableView(TableView tableView)
	{
		// selectedGameObject must be set before the table queries rows; only the personal tab
		// depends on data, using the mail count.
		if ("SocialButton".Equals(selectedGameObject.name)) return 2;

		if ("PersonalButton".Equals(selectedGameObject.name)) return RuntimeCenterData.mails.Count;

		if ("NewsButton".Equals(selectedGameObject.name)) return 2;

		return 2;
	}

	/// <summary>
	/// Social rows are 55 units tall; every other case uses 80.
	/// </summary>
	public float GetHeightForRowInTableView(TableView tableView, int row)
	{
		if ("SocialButton".Equals(selectedGameObject.name))
		{
			return 55f;
		}

		if ("PersonalButton".Equals(selectedGameObject.name))
		{
			return 80f;
		}

		if ("NewsButton".Equals(selectedGameObject.name))
		{
			return 80f;
		}

		return 80f;
	}

	public TableViewCell GetCellForRowInTableView(TableView tableView, int row)
	{
		if ("SocialButton".Equals(selectedGameObject.name))
		{
			// Social has a fixed layout: row 0 is Facebook, row 1 is Reddit, matching the count of
			// 2.
			if (row == 0) return getFacbookCell(tableView, row);

			if (row == 1) return getRedditCell(tableView, row);
		}
		else
		{
			if ("PersonalButton".Equals(selectedGameObject.name)) return getInboxCell(tableView, row);

			if ("NewsButton".Equals(selectedGameObject.name)) return null;
		}

		return null;
	}

	public void getMoreData()
	{
	}

	private TableViewCell getInboxCell(TableView tableView, int row)
	{
		var mailPersonalItem =
			tableView.GetReusableCell(prefab_PersonalItem.reuseIdentifier) as
				MailPersonalItem; // fetched from table view's pool memory
		mailPersonalItem = (MailPersonalItem) Instantiate(prefab_PersonalItem);
		// The row index selects the mail object at that position and is also passed to the item.
		mailPersonalItem.setData(RuntimeCenterData.mails.GetSFSObject(row), row);
		return mailPersonalItem;
	}

	private TableViewCell getFacbookCell(TableView tableView, int row)
	{
		var mailSocialItem =
			tableView.GetReusableCell(prefab_SocialItemFacebook.reuseIdentifier) as
				MailSocialItem; // fetched from table view's pool memory
		// A pooled cell is reused when available; the prefab is instantiated only when the pool is
		// empty.
		if (mailSocialItem == null) mailSocialItem = (MailSocialItem) Instantiate(prefab_SocialItemFacebook);

		mailSocialItem.setData(SocialItemType.Facebook, facebook);
		return mailSocialItem;
	}

	private TableViewCell getRedditCell(TableView tableView, int row)
	{
		var mailSocialItem =
			tableView.GetReusableCell(prefab_SocialItemReddit.reuseIdentifier) as
				MailSocialItem; // fetched from table view's pool memory
		if (mailSocialItem == null) mailSocialItem = (MailSocialItem) Instantiate(prefab_SocialItemReddit);

		mailSocialItem.setData(SocialItemType.Reddit, reddit);
		return mailSocialItem;
	}
}

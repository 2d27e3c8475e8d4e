/*
 * Shows a single shared gold-reward banner that slides in from the right screen edge, holds, and
 * slides back. getIns creates the panel from its prefab once and caches its first child as the
 * moving content. show writes the gold amount, reparents the panel and reads the overlay canvas
 * scale. It then starts the iTween chain MoveLeft, MoveRight, MoveCompleted, where each step is
 * called by name through oncomplete.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class RewardPopController : MonoBehaviour
{
	public RectTransform myTransform;

	public TextPic text;

	private static RewardPopController ins;

	private ISFSObject data;

	private Transform transformContent;

	private RectTransform rectTransformContent;

	private float scaleFactor;

	public static RewardPopController getIns()
	{
		if (ins == null)
		{
			GameObject gameObject = Resources.Load<GameObject>("Prefabs/GUIs/NotifyPanel/RewardPopPanel");
			if (gameObject == null)
			{
				Debug.LogErrorFormat("Cannot load prefab for shop dialog.");
			}
			GameObject panel = Object.Instantiate(gameObject);
			panel.name = "RewardPopPanel";
			ins = panel.GetComponent<RewardPopController>();
			ins.myTransform = (RectTransform)ins.transform;
			ins.transformContent = ins.myTransform.GetChild(0);
			ins.rectTransformContent = ins.transformContent.GetComponent<RectTransform>();
		}
		return ins;
	}

	public void show(Transform parent, ISFSObject data, bool right = true)
	{
		this.data = data;
		setData();
		new SetParentJob(getIns().myTransform, parent).exe();
		// The content width is in canvas units, so vectRight multiplies it by this factor to get
		// screen pixels.
		scaleFactor = OverlayCanvasController.getIns().transform.GetComponent<Canvas>().scaleFactor;
		MoveCompleted();
		if (right)
		{
			MoveLeft();
		}
	}

	private void setData()
	{
		int gold = data.GetInt("g");
		text.text = $"&g;   {gold}";
	}

	private void MoveLeft()
	{
		transformContent.position = vectLeft();
		iTween.MoveTo(transformContent.gameObject, iTween.Hash("x", vectRight().x, "time", 1f, "oncomplete", "MoveRight", "oncompletetarget", ins.gameObject));
	}

	/// <summary>
	/// This method must stay public and keep its name, because iTween calls it by string on
	/// ins.gameObject. It holds for 1.5 s, then slides back to the off-screen x.
	/// </summary>
	public void MoveRight()
	{
		transformContent.position = vectRight();
		iTween.MoveTo(transformContent.gameObject, iTween.Hash("x", vectLeft().x, "time", 1f, "delay", 1.5f, "oncomplete", "MoveCompleted", "oncompletetarget", ins.gameObject));
	}

	public void MoveCompleted()
	{
		transformContent.position = vectLeft();
	}

	private void OnDisable()
	{
		// If the panel is disabled mid-tween, the next show still starts from the off-screen x.
		MoveCompleted();
	}

	private Vector3 vectLeft()
	{
		Vector3 position = transformContent.position;
		position.x = Screen.width;
		return position;
	}

	private Vector3 vectRight()
	{
		Vector3 position = transformContent.position;
		// With Screen.width 1080, a content width of 200 and a scale of 1.5, x is 1080 − 300 =
		// 780.
		position.x = (float)Screen.width - rectTransformContent.rect.width * scaleFactor;
		return position;
	}
}

/*
 * A menu button for one unit that re-raises its Button click as an OnClick event carrying the unit
 * id. Setting unitId also updates the head image, and isSelected is forwarded to the selection
 * image.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class UnitMenuButton : MonoBehaviour
{
	[SerializeField]
	private UnitHeadImage unitHeadImage;

	[SerializeField]
	private EnableDisableImage enableDisableImage;

	/// <summary>
	/// Created with the object, so listeners can be added before Start; the click delegate reads
	/// _unitId at click time, so it always sends the current id.
	/// </summary>
	public readonly OnClick onClick = new OnClick();
	private int _unitId;

	void Start()
	{
		GetComponent<Button>().onClick.AddListener(delegate
		{
			onClick.Invoke(_unitId);
		});
	}

	public int unitId
	{
		get
		{
			return _unitId;
		}
		set
		{
			_unitId = value;
			unitHeadImage.unitId = value;
		}
	}

	public bool isSelected
	{
		set
		{
			enableDisableImage.isSelected = value;
		}
	}

	public class OnClick : UnityEvent<int>
	{
	}
}

/*
 * Shows localized text for a key in the sibling Text, looked up in the master data language table,
 * and also runs in edit mode.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;

[DisallowMultipleComponent]
[ExecuteInEditMode]
[RequireComponent(typeof(Text))]
public class LanguageFileBinder : MonoBehaviour {

	[FormerlySerializedAs ("keyText")]
	[SerializeField]
	private string _keyText;

	private Text _text;
	/// <summary>
	/// Looks up the Text component once and reuses it on later calls.
	/// </summary>
	private Text text {
		get {
			if (_text == null) {
				_text = GetComponent<Text> ();
			}
			return _text;
		}
	}

	public string keyText {
		get {
			return _keyText;
		}
		set {
			_keyText = value;
			setText ();
		}
	}

	void OnEnable() {
		setText();
	}

	public void setText() {
		// Falls back to showing the raw key when the key is empty, the master data is not loaded,
		// or the key is missing, so untranslated keys stay visible.
		if (!string.IsNullOrEmpty (_keyText) && MasterDataController.instance != null && MasterDataController.instance.language.ContainsKey (_keyText)) {
			text.text = MasterDataController.instance.language.GetUtfString (_keyText);
		} else {
			text.text = _keyText;
		}
	}
}

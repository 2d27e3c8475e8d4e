/*
 * Holds a single UI text reference for a dialog and has no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class BundleIdDialog : MonoBehaviour
{
	public Text text;
}

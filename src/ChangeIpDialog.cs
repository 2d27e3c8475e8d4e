/*
 * Declares a dialog component with a private touch counter and a bundle-dialog reference.
 */
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;

public class ChangeIpDialog : MonoBehaviour {
    private int touch;
    public GameObject BundleDialog;
}

/*
 * Info-dialog adapter that adds no members; it uses BaseInfoDialogAdapter's behaviour as is.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class EliteTempleInfoDialogAdapter : BaseInfoDialogAdapter
{
}

/*
 * Declares no overrides, so getText behaves exactly as BaseLanguageAdapter defines it.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class TitleEliteTempleInfo : BaseLanguageAdapter
{
}

using UnityEngine;

/// <summary>
/// Information about a rune placed on a statue, shown in the rune info panel.
/// </summary>
public class RuneInfo
{
    public static RuneInfoDialog static_show(RuneUI rune, Transform parent)
    {
        return RuneInfoDialog.static_show(new SFSRune(rune.runeData), parent);
    }
}

/*
 * Builds rune objects for the left and right sides of a battle from SFS data, places them beside a
 * side's first unit, and later hides or destroys them. setDataBe4Show fills one side's list.
 * showRune positions and loads that side's runes. hideRune deactivates them, and clear destroys
 * them and empties both lists. Lists only grow, so a second setDataBe4Show for a side without
 * clear in between appends to that side's list.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleRuneController : MonoBehaviour {

    /// <summary>
    /// Offset from the first unit to the first rune; the x part is subtracted on the left side and
    /// added on the right.
    /// </summary>
    [Header("Khoang cach unit vs rune")]
    public float xUnitVsRune;
    public float yUnitVsRune;
    [Header("Khoang cach rune vs rune")]
    public float xRuneVsRune;
    public float yRuneVsRune;
    /// <summary>
    /// Overwritten by showRune each time it runs for that side, so values set in the Inspector do
    /// not survive a showRune call.
    /// </summary>
    public Vector3 pos1stRuneLeft;
    public Vector3 pos1stRuneRight;

    [Header("Vị trí rune đầu tiên")]
    private List<Rune> runeListLeft = new List<Rune>();
    private List<Rune> runeListRight = new List<Rune>();

    public void setDataBe4Show(Sfs2X.Entities.Data.ISFSObject runes, UnitSide unitside)
    {
        if (unitside == UnitSide.Left)
            createListRune(runes, ref runeListLeft);
        else
            createListRune(runes, ref runeListRight);
    }

    /// <summary>
    /// Each key of runes becomes one rune. Before the rune gets its entry, the key is written into
    /// it under R_UUID_STRING, and client_finish is set to 1.
    /// </summary>
    private void createListRune(Sfs2X.Entities.Data.ISFSObject runes, ref List<Rune> runeList)
    {
        var keys = runes.GetKeys();
        Sfs2X.Entities.Data.ISFSObject data = null;
        Rune newRune = null;
        for (int i = 0; i < keys.Length; i++)
        {
            data = runes.GetSFSObject(keys[i]);
            data.PutUtfString(GameDefine.Rune.R_UUID_STRING, keys[i]);
            data.PutLong("client_finish", 1);
            newRune = spawnRune();
            newRune.setRuneData(0, data,false);
            runeList.Add(newRune);
        }
    }

    private Rune spawnRune()
    {
        // A bare GameObject carrying only a Rune component; myTranform is assigned right away so
        // it is set before setRuneData runs.
        var go = new GameObject();
        var rune = go.AddComponent<Rune>();
        rune.myTranform = go.transform;
        go.name = "rune";
        return rune;
    }

    public void showRune(UnitV2 firstUnit)
    {
        Vector3 pos;
        List<Rune> runeList;
        float xVsCurRune;
        if (firstUnit.unitSide == UnitSide.Left)
        {
            pos1stRuneLeft = new Vector3(firstUnit.transform.position.x - xUnitVsRune, firstUnit.transform.position.y + yUnitVsRune);
            pos = pos1stRuneLeft;
            runeList = runeListLeft;
            // Left-side runes step leftwards from the first one, right-side runes step rightwards.
            xVsCurRune = xRuneVsRune * -1;
        }
        else
        {
            pos1stRuneRight = new Vector3(firstUnit.transform.position.x + xUnitVsRune, firstUnit.transform.position.y + yUnitVsRune);
            pos = pos1stRuneRight;
            runeList = runeListRight;
            xVsCurRune = xRuneVsRune;
        }

        // Zigzag layout, e.g. on the right with xRuneVsRune 1 and yRuneVsRune 0.5 from (x0,y0):
        // rune0 at (x0,y0), rune1 at (x0+1,y0-0.5), rune2 at (x0+2,y0), rune3 at (x0+3,y0-0.5).
        for (int i = 0; i < runeList.Count; i++)
        {
            runeList[i].transform.position = pos;
            runeList[i].loadRune(false);
            //Vị trí rune tiếp theo
            pos = new Vector3(pos.x + xVsCurRune, i % 2 == 0 ? (pos.y - yRuneVsRune) : (pos.y + yRuneVsRune));
        }
    }

    /// <summary>
    /// Only deactivates the runes; they stay in the lists, so a later showRune works on the same
    /// objects.
    /// </summary>
    public void hideRune()
    {
        for (int i = 0; i < runeListLeft.Count; i++)
        {
            runeListLeft[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < runeListRight.Count; i++)
        {
            runeListRight[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Destroys the rune GameObjects and clears both lists so the next setDataBe4Show starts from
    /// empty sides.
    /// </summary>
    public void clear()
    {
        for (int i = 0; i < runeListLeft.Count; i++)
        {
            GameObject.Destroy(runeListLeft[i].gameObject);
        }
        runeListLeft.Clear();

        for (int i = 0; i < runeListRight.Count; i++)
        {
            GameObject.Destroy(runeListRight[i].gameObject);
        }
        runeListRight.Clear();
    }
}

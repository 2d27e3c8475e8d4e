/*
 * Wraps a server spell object, giving its type and level plus ids that combine the two; Utils
 * indexes a container of spells by spell type.
 */
using System;
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class SFSSpell
{
    #region Properties

    public ISFSObject spell { get; private set; }

    public string playerTag { get { return spell.GetUtfString(Params.playerTag); } }

    public int spellType { get { return spell.GetInt(Params.typeID); } }

    public int spellLevel { get { return spell.GetInt(Params.lv); } }

    /// <summary>
    /// Type times 100 plus level, so type 3 at level 5 gives 305; the level-0 form gives 300.
    /// </summary>
    public int spellIdWithLevel { get { return spellType * 100 + spellLevel; } }
    public int spellIdWithLevel0 { get { return spellType * 100; } }

    #endregion

    public class Utils
    {
        public static Dictionary<int, SFSSpell> toDic(ISFSObject obj)
        {
            var result = new Dictionary<int, SFSSpell>();
            String[] keyNames = obj.GetKeys();
            foreach (String key in keyNames)
            {
                var sfsSpell = new SFSSpell(obj.GetSFSObject(key));
                // Keyed by spell type, so the result holds at most one entry per type, and a
                // duplicate type makes Add throw.
                result.Add(sfsSpell.spellType, sfsSpell);
            }

            return result;
        }
    }

    public SFSSpell(ISFSObject spell)
    {
        this.spell = spell;
    }

    public class Params
    {
        /// <summary> user tag String </summary>
        public const string playerTag = "u";
        /// <summary> spell type ID (Int)</summary>
        public const string typeID = "sti";
        /// <summary> level (Int)</summary>
        public const string lv = "sli";
    }
}

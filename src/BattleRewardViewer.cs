/*
 * Shows a set of reward counts through inspector-wired slots, where each slot toggles its own
 * GameObject and writes its count into its Text. Gem and material slots can also be looked up by
 * integer id through gemMap and materialMap. Both maps are built from the slot fields on their
 * first read and then cached. Because they capture the field values at that first read, the slots
 * must be assigned before either map is touched. The gold, power stone, ticket, scroll and diamond
 * slots, and the higher-numbered material slots, are reachable only through their fields.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class BattleRewardViewer : MonoBehaviour
{
    /// <summary>
    /// Serializable so that each public slot field of the outer component exposes these two
    /// references in the inspector.
    /// </summary>
    [System.Serializable]
    public class RewardItem
    {
        [SerializeField]
        private GameObject item;
        [SerializeField]
        private Text valueText;

        /// <summary>
        /// Shows the count when it is positive, or when it is zero and hideWhenValueZero is false;
        /// every other case hides the slot without touching the text. For example, setValue(5)
        /// shows "5", setValue(0) hides, setValue(0, false) shows "0", and setValue(-2, false)
        /// fails both tests and hides.
        /// </summary>
        public void setValue(int value, bool hideWhenValueZero = true)
        {
            if (value == 0 && !hideWhenValueZero)
            {
                valueText.text = value.ToString();
                item.SetActive(true);
            }
            else if (value > 0)
            {
                valueText.text = value.ToString();
                item.SetActive(true);
            }
            else
            {
                // A hidden slot keeps whatever text it last showed, so that text is stale until
                // the next call that shows the slot.
                item.SetActive(false);
            }
        }
    }

    public RewardItem goldItem;
    public RewardItem powerStoneItem;
    public RewardItem ticketItem;

    public RewardItem scrollItem;

    public RewardItem diamondItem;

    /// <summary>
    /// Gem slots, grouped by the same trailing numbers that gemMap uses as its keys.
    /// </summary>
    public RewardItem gem101;
    public RewardItem gem102;
    public RewardItem gem103;

    public RewardItem gem201;
    public RewardItem gem202;
    public RewardItem gem203;

    public RewardItem gem301;
    public RewardItem gem302;
    public RewardItem gem303;

    public RewardItem gem401;
    public RewardItem gem402;
    public RewardItem gem403;

    /// <summary>
    /// Material slots; materialMap registers only ids 101 through 1203, so the slots from 1301 to
    /// 2203 are not found by id lookups.
    /// </summary>
    public RewardItem material101;
    public RewardItem material102;
    public RewardItem material103;

    public RewardItem material201;
    public RewardItem material202;
    public RewardItem material203;

    public RewardItem material301;
    public RewardItem material302;
    public RewardItem material303;

    public RewardItem material401;
    public RewardItem material402;
    public RewardItem material403;

    public RewardItem material501;
    public RewardItem material502;
    public RewardItem material503;

    public RewardItem material601;
    public RewardItem material602;
    public RewardItem material603;

    public RewardItem material701;
    public RewardItem material702;
    public RewardItem material703;

    public RewardItem material801;
    public RewardItem material802;
    public RewardItem material803;

    public RewardItem material901;
    public RewardItem material902;
    public RewardItem material903;

    public RewardItem material1001;
    public RewardItem material1002;
    public RewardItem material1003;

    public RewardItem material1101;
    public RewardItem material1102;
    public RewardItem material1103;

    public RewardItem material1201;
    public RewardItem material1202;
    public RewardItem material1203;

    public RewardItem material1301;
    public RewardItem material1302;
    public RewardItem material1303;

    public RewardItem material1401;
    public RewardItem material1402;
    public RewardItem material1403;

    public RewardItem material1501;
    public RewardItem material1502;
    public RewardItem material1503;

    public RewardItem material1601;
    public RewardItem material1602;
    public RewardItem material1603;

    public RewardItem material1701;
    public RewardItem material1702;
    public RewardItem material1703;

    public RewardItem material1801;
    public RewardItem material1802;
    public RewardItem material1803;

    public RewardItem material1901;
    public RewardItem material1902;
    public RewardItem material1903;

    public RewardItem material2001;
    public RewardItem material2002;
    public RewardItem material2003;

    public RewardItem material2101;
    public RewardItem material2102;
    public RewardItem material2103;

    public RewardItem material2201;
    public RewardItem material2202;
    public RewardItem material2203;

    /// <summary>
    /// Backing store for gemMap; it stays null until gemMap is first read.
    /// </summary>
    private Dictionary<int, RewardItem> _gemMap;

    public Dictionary<int, RewardItem> gemMap
    {
        get
        {
            // Built once: the twelve entries hold the slot references as they are at this moment,
            // and later reassignment of the gem fields is not reflected in the map.
            if (_gemMap == null)
            {
                _gemMap = new Dictionary<int, RewardItem>();
                _gemMap.Add(101, gem101);
                _gemMap.Add(102, gem102);
                _gemMap.Add(103, gem103);

                _gemMap.Add(201, gem201);
                _gemMap.Add(202, gem202);
                _gemMap.Add(203, gem203);

                _gemMap.Add(301, gem301);
                _gemMap.Add(302, gem302);
                _gemMap.Add(303, gem303);

                _gemMap.Add(401, gem401);
                _gemMap.Add(402, gem402);
                _gemMap.Add(403, gem403);
            }

            return _gemMap;
        }
    }

    /// <summary>
    /// Backing store for materialMap; it stays null until materialMap is first read.
    /// </summary>
    private Dictionary<int, RewardItem> _materialMap;

    public Dictionary<int, RewardItem> materialMap
    {
        get
        {
            // Uses the same one-time lazy build as gemMap, with thirty-six entries from 101 to
            // 1203; each key is added exactly once, so Add never meets a duplicate.
            if (_materialMap == null)
            {
                _materialMap = new Dictionary<int, RewardItem>();
                _materialMap.Add(101, material101);
                _materialMap.Add(102, material102);
                _materialMap.Add(103, material103);
                _materialMap.Add(201, material201);
                _materialMap.Add(202, material202);
                _materialMap.Add(203, material203);
                _materialMap.Add(301, material301);
                _materialMap.Add(302, material302);
                _materialMap.Add(303, material303);
                _materialMap.Add(401, material401);
                _materialMap.Add(402, material402);
                _materialMap.Add(403, material403);
                _materialMap.Add(501, material501);
                _materialMap.Add(502, material502);
                _materialMap.Add(503, material503);
                _materialMap.Add(601, material601);
                _materialMap.Add(602, material602);
                _materialMap.Add(603, material603);
                _materialMap.Add(701, material701);
                _materialMap.Add(702, material702);
                _materialMap.Add(703, material703);
                _materialMap.Add(801, material801);
                _materialMap.Add(802, material802);
                _materialMap.Add(803, material803);
                _materialMap.Add(901, material901);
                _materialMap.Add(902, material902);
                _materialMap.Add(903, material903);
                _materialMap.Add(1001, material1001);
                _materialMap.Add(1002, material1002);
                _materialMap.Add(1003, material1003);
                _materialMap.Add(1101, material1101);
                _materialMap.Add(1102, material1102);
                _materialMap.Add(1103, material1103);
                _materialMap.Add(1201, material1201);
                _materialMap.Add(1202, material1202);
                _materialMap.Add(1203, material1203);
            }

            return _materialMap;
        }
    }
}

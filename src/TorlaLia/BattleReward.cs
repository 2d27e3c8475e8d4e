/*
 * Describes a battle reward as an SFS object whose keys are ResourceType member names. Builder
 * owns the object while it is filled through chained with* calls or replaced by with, and build
 * passes that same object to a new BattleReward. BattleReward then answers contains* checks and
 * typed reads under the same key names, and getReward returns the underlying object itself.
 * Because keys come from the enum's ToString, renaming a member changes its wire key, while the
 * numeric values play no part in the keys.
 */
using Sfs2X.Entities.Data;

namespace TorlaLia
{
    public class BattleReward
    {
        /// <summary>
        /// Values run spell 0 to gold 4; gold_pool is 44 and gold_boost 444; diamond restarts at 5
        /// so ticket is 6; ticket_pool is 66; scroll restarts at 7 and the rest follow, chest 8
        /// through shield 17.
        /// </summary>
        public enum ResourceType
        {
            spell,
            hero,
            unit,
            materials,
            gold,
            gold_pool = 44,
            gold_boost = 444,
            diamond = 5,
            ticket,
            ticket_pool = 66,
            scroll = 7,
            chest,
            food,
            powerstone,
            gems,
            scarab,
            holygrail,
            unitcard,
            spellcard,
            vp,
            shield,

        }

        ISFSObject reward;

        public BattleReward(Builder builder)
        {
            this.reward = builder.reward;
        }


        /* Use bool indicate to not create SFSObject when check exsit */
        public bool containsGems { get { return reward.ContainsKey(ResourceType.gems.ToString()); } }
        public ISFSObject gems { get { return reward.GetSFSObject(ResourceType.gems.ToString()); } }

        public bool containsMaterials { get { return reward.ContainsKey(ResourceType.materials.ToString()); } }
        public ISFSObject materials { get { return reward.GetSFSObject(ResourceType.materials.ToString()); } }

        public bool containsVP { get { return reward.ContainsKey(ResourceType.vp.ToString()); } }
        public int vp { get { return reward.GetInt(ResourceType.vp.ToString()); } }

        public bool containsScroll { get { return reward.ContainsKey(ResourceType.scroll.ToString()); } }
        public int scroll { get { return reward.GetInt(ResourceType.scroll.ToString()); } }

        public bool containsPowerStone { get { return reward.ContainsKey(ResourceType.powerstone.ToString()); } }
        public int powerStone { get { return reward.GetInt(ResourceType.powerstone.ToString()); } }

        public bool containsTicketPool { get { return reward.ContainsKey(ResourceType.ticket_pool.ToString()); } }
        public int ticketPool { get { return reward.GetInt(ResourceType.ticket_pool.ToString()); } }

        public bool containsTicket { get { return reward.ContainsKey(ResourceType.ticket.ToString()); } }
        public int ticket { get { return reward.GetInt(ResourceType.ticket.ToString()); } }

        public bool containsGoldBoost { get { return reward.ContainsKey(ResourceType.gold_boost.ToString()); } }
        public int goldBoost { get { return reward.GetInt(ResourceType.gold_boost.ToString()); } }

        public bool containsGoldPool { get { return reward.ContainsKey(ResourceType.gold_pool.ToString()); } }
        public int goldPool { get { return reward.GetInt(ResourceType.gold_pool.ToString()); } }

        public bool containsGold { get { return reward.ContainsKey(ResourceType.gold.ToString()); } }
        public int gold { get { return reward.GetInt(ResourceType.gold.ToString()); } }

        /// <summary>
        /// Unlike the other typed reads, diamond has no matching contains check.
        /// </summary>
        public int diamond { get { return reward.GetInt(ResourceType.diamond.ToString()); } }

        public bool containsUnit { get { return reward.ContainsKey(ResourceType.unit.ToString()); } }
        /// <summary>
        /// Unit, spell and hero each hold a single int under their key, read as a type or id.
        /// </summary>
        public int unitType { get { return reward.GetInt(ResourceType.unit.ToString()); } }

        public bool containsSpell { get { return reward.ContainsKey(ResourceType.spell.ToString()); } }
        public int spellType { get { return reward.GetInt(ResourceType.spell.ToString()); } }

        public bool containsHero { get { return reward.ContainsKey(ResourceType.hero.ToString()); } }
        public int heroId { get { return reward.GetInt(ResourceType.hero.ToString()); } }

        /// <summary>
        /// True when any of the hero, unit or spell keys is present; Builder has no with* method
        /// for these three, so they can only arrive through with.
        /// </summary>
        public bool haveUnlock { get { return containsHero || containsUnit || containsSpell; } }


        /* Get original SFSObject */
        public ISFSObject getReward()
        {
            return reward;
        }

        public static Builder builder()
        {
            return new Builder();
        }

        public class Builder
        {
            /// <summary>
            /// Starts as an empty object, so a reward built without any calls has no keys.
            /// </summary>
            public ISFSObject reward = SFSObject.NewInstance();

            public Builder() { }
            /// <summary>
            /// Replaces the backing object rather than merging, so with* calls made before it are
            /// lost and calls made after it write into the passed object itself.
            /// </summary>
            public Builder with(ISFSObject reward)
            {
                this.reward = reward;
                return this;
            }

            public Builder withGems(ISFSObject gems)
            {
                // Each with* call overwrites any value already stored under the same key, so the
                // last call wins.
                reward.PutSFSObject(ResourceType.gems.ToString(), gems);
                return this;
            }

            public Builder withMaterials(ISFSObject materials)
            {
                reward.PutSFSObject(ResourceType.materials.ToString(), materials);
                return this;
            }

            public Builder withVP(int vp)
            {
                reward.PutInt(ResourceType.vp.ToString(), vp);
                return this;
            }

            public Builder withScroll(int scroll)
            {
                reward.PutInt(ResourceType.scroll.ToString(), scroll);
                return this;
            }

            public Builder withPowerStone(int powerStone)
            {
                reward.PutInt(ResourceType.powerstone.ToString(), powerStone);
                return this;
            }

            public Builder withTicketPool(int ticketPool)
            {
                reward.PutInt(ResourceType.ticket_pool.ToString(), ticketPool);
                return this;
            }

            public Builder withTicket(int ticket)
            {
                reward.PutInt(ResourceType.ticket.ToString(), ticket);
                return this;
            }

            public Builder withGoldBoost(int goldBoost)
            {
                reward.PutInt(ResourceType.gold_boost.ToString(), goldBoost);
                return this;
            }

            public Builder withGoldPool(int goldPool)
            {
                reward.PutInt(ResourceType.gold_pool.ToString(), goldPool);
                return this;
            }

            public Builder withGold(int gold)
            {
                reward.PutInt(ResourceType.gold.ToString(), gold);
                return this;
            }

            public Builder withDiamond(int diamond)
            {
                reward.PutInt(ResourceType.diamond.ToString(), diamond);
                return this;
            }

            /// <summary>
            /// The built reward shares this builder's object, so further with* calls on the builder
            /// change rewards already built.
            /// </summary>
            public BattleReward build()
            {
                return new BattleReward(this);
            }
        }


    }
}

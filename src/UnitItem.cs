/*
 * Holds one item's bonus stats read from its SFSObject. Each of hp, armor, meleeAtk, rangedAtk and
 * power is read only when its key exists, so missing keys stay 0. The add getters return the
 * bonuses as floats; power has no getter.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class UnitItem {

    public ISFSObject data;

    [Header("Melee damage sẽ được + thêm từ item.")]
    public int meleeDamage;

    [Header("Ranged damage sẽ được + thêm từ item.")]
    public int rangedDamage;

    [Header("Lượng máu sẽ được + thêm từ item.")]
    public int hp;

    [Header("Armor sẽ được + thêm từ item.")]
    public int armor;

    [Header("Power sẽ được + thêm từ item.")]
    public int power;

    public UnitItem(ISFSObject data) {
        this.data = data;

        if (this.data.ContainsKey("hp")) {
            this.hp = this.data.GetInt("hp");
        }

        if (this.data.ContainsKey("armor")) {
            this.armor = this.data.GetInt("armor");
        }

        if (this.data.ContainsKey("meleeAtk"))
        {
            this.meleeDamage = this.data.GetInt("meleeAtk");
        }

        if (this.data.ContainsKey("rangedAtk")) {
            this.rangedDamage = this.data.GetInt("rangedAtk");
        }

        if (this.data.ContainsKey("power")) {
            this.power = this.data.GetInt("power");
        }
    }

    public float addMeleeDamage() {
        return this.meleeDamage;
    }

    public float addRangedDamage() {
        return this.rangedDamage;
    }

    public float addHP() {
        return this.hp;
    }

    public float addArmor() {
        return this.armor;
    }

}

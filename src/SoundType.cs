/// <summary>
/// Sound clips by name; background loops and one-shot effects share the list.
/// </summary>
public enum SoundType
{
    Button, Button2, Building_Button, Coin, Coin_Spawn, Thunder, Sword_Hit_1,
    Arrow_Hit, Arrow_Hit_1, Arrow_Hit_2, Arrow_Hit_3, Arrow_Hit_4,
    Horse_1, Horse_2, Horse_Run_1, Horse_Run_2, Horse_Run_3, Horse_Run_4,
    Dead_1, Dead_2, Gate_Die, Knight_Dead_1, Knight_Dead_2, Knight_Dead_3,
    AcolyteDead1, AcolyteDead2, BruteDead1, BruteDead2, CentaurDead1, CentaurDead2, GunnerDead1,
    RaiderDead1, RaiderDead2, RaiderDead3, RangerDie1, RangerDie2, RangerDie3,
    UndeadDead1, UndeadDead2, UndeadDead3, WizardDead1, WizardDead2,
    city_loop, Battle_1a, WinShort, LoseShort
}

/*
 * Lists three chest sizes: Small, Normal and Big, in that order.
 */
using UnityEngine;

public enum ChestType
{
    Small,
    Normal,
    Big
}

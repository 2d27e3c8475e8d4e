/*
 * Adds nothing to Land, so a village keeps the base loading, display and click handling.
 */
using UnityEngine;

public class Village : Land {

}

using UnityEngine;

/// <summary>
/// The store's product ids: [1] unlocks all weapons, [2] all levels.
/// </summary>
public class InAppPurchaseManager : MonoBehaviour {

	public static string[] allSkus = { "cash_pack", "unlock_all_weapons", "unlock_all_levels" };
}

// The game's in-app products.
public class IGamesInApps {

	/// <summary>
	/// The tests tie buy button i to allSkus[i], so keep this order.
	/// </summary>
	public static IGamesInApps Instance = new IGamesInApps ();

	// the store's product ids: 0 no ads, 1 trucks, 2 levels
	public string[] allSkus = { "no_ads", "unlock_trucks", "unlock_levels" };
}

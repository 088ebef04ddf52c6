// The PlayerPrefs keys of the game's saved progress.
public class gameEnum {

	/// <summary>
	/// Changing a value loses progress already saved under the old key.
	/// </summary>
	public const string NoAds = "NoAds";
	public const string LevelsUnlocked = "LevelsUnlocked";
	public const string Truck2UnLocked = "Truck2UnLocked";
	public const string Truck3UnLocked = "Truck3UnLocked";
	public const string Truck4UnLocked = "Truck4UnLocked";
	public const string Truck5UnLocked = "Truck5UnLocked";
}

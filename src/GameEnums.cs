/// <summary>
/// Each key's string equals its constant's name, marking one saved entry.
/// </summary>
public class GameEnums {

	// PlayerPrefs keys.
	public const string TotalUnlockedMissions = "TotalUnlockedMissions";
	public const string unlockdGuns = "unlockdGuns";
	public const string playerHealth = "playerHealth";
}

/*
 * Shared static settings: the PlayerPrefs key names the level timer reads, plus game-wide
 * selection counters and an ad flag.
 */
using UnityEngine;

public class GameConstants : MonoBehaviour {

	public static string keyForLevel = "fz_game_level";
	public static string keyForSoundSetting = "fz_game_sound";

	public static int SelectedVehicle = 1;
	public static int LevelCount = 1;
	public static int SelectedMode = 1;

	// Car Game specifics

	public static bool videoAdShown = false;
}

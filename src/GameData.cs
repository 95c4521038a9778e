using UnityEngine;

/// <summary>
/// The player's settings and best distance, kept in PlayerPrefs beside gameDb. An unset string
/// reads as empty and an unset number as 0, which is how EventControl and soundScript tell a first
/// start.
/// </summary>
public static class GameData {

	/// <summary>"true" while the tutorial is on, "false" once it is off; empty before the first choice.</summary>
	public static string LoadTutorial () {
		return PlayerPrefs.GetString ("Tutorial");
	}

	public static void SaveTutorial (string value) {
		PlayerPrefs.SetString ("Tutorial", value);
	}

	/// <summary>"true" while sound is on, "false" once it is off; empty before the first start.</summary>
	public static string LoadSound () {
		return PlayerPrefs.GetString ("Sound");
	}

	public static void SaveSound (string value) {
		PlayerPrefs.SetString ("Sound", value);
	}

	/// <summary>The best distance run, in whole metres.</summary>
	public static int LoadDistance () {
		return PlayerPrefs.GetInt ("Distance");
	}

	public static void SaveDistance (int value) {
		PlayerPrefs.SetInt ("Distance", value);
	}

	/// <summary>How many revives are stored; read as stored.</summary>
	public static int LoadRelifeCounte () {
		return PlayerPrefs.GetInt ("RelifeCount");
	}
}

using UnityEngine;

/// <summary>
/// The game screen's sound: the named effects and the two music tracks, heard only while
/// soundEnable is "true". soundEnable starts from the saved setting and soundScript switches it.
/// </summary>
public class SoundManager : MonoBehaviour {

	public static SoundManager instance;

	/// <summary>
	/// Set in the Inspector: one source per effect, found by its clip's name ("HitOBJ", "GetCoin",
	/// "rockBlast"), and the level music and the intro music, which Controller starts and stops.
	/// </summary>
	public AudioSource[] sounds;
	public AudioSource bgmSound;
	public AudioSource grandIntro;

	[HideInInspector]
	public bool grandIntroPlaying;
	[HideInInspector]
	public string soundEnable;

	void Awake () {
		instance = this;
		soundEnable = GameData.LoadSound();
	}

	/// <summary>
	/// The tracks keep their place while sound is off and are heard again when it is switched back
	/// on.
	/// </summary>
	void Update () {
		bgmSound.mute = soundEnable != "true";
		grandIntro.mute = soundEnable != "true";
	}

	/// <summary>
	/// Plays the effect whose clip has this name, while sound is on.
	/// </summary>
	public void PlayingSound (string name) {
		if (soundEnable == "true") {
			for (int i = 0; i < sounds.Length; i++) {
				if (sounds[i].clip.name == name) {
					sounds[i].Play();
				}
			}
		}
	}
}

using UnityEngine;

public class SoundControll : MonoBehaviour {
	public static SoundControll sc;
	// Clips in the enums' order: a value is its clip's place.
	public AudioClip[] soundPlayer, otherSound;

	void Awake () {
		sc = this;
	}
	public void PlaySoundPlayer (SoundPlayer sound)
	{
		Play (soundPlayer [(int)sound]);
	}
	public void PlayOtherSound (OtherSound sound)
	{
		Play (otherSound [(int)sound]);
	}
	void Play (AudioClip clip)
	{
		// A "sound" value of 0 means on, as StartGame keeps it.
		if (PlayerPrefs.GetInt ("sound") == 0)
			AudioSource.PlayClipAtPoint (clip, transform.position);
	}
}

/*
 * Holds the one effects source: Awake adds it and mutes it unless the sound pref is on (on when
 * never saved). The static play methods, usable only after that Awake, pick a clip by its
 * SOUND_CLIP number and play nothing while muted.
 */
using UnityEngine;

/// <summary>
/// Plays the sound effects; they are muted while sound is off. The clips are blank placeholders.
/// </summary>
public class MySound : MonoBehaviour
{
	public static MySound SharedInstance;
	public AudioSource effects;
	public AudioClip[] clips;

	void Awake()
	{
		SharedInstance = this;
		effects = gameObject.AddComponent<AudioSource> ();
		effects.mute = !PlayersPrefData.GetBool (PlayersPrefData.soundStatus, true);
		// Kept in SOUND_CLIP order, since the clip's enum value is the index into this array.
		clips = new AudioClip[] { new AudioClip { name = "BUTTON_CLICK" }, new AudioClip { name = "LOSE" } };
	}

	public static void playSoundOneShot(SOUND_CLIP clip, Transform position)
	{
		if (!SharedInstance.effects.mute) {
			SharedInstance.effects.PlayOneShot (SharedInstance.clips [(int)clip]);
		}
	}

	public static void playSound(SOUND_CLIP clip, Transform position, bool loop)
	{
		SharedInstance.effects.clip = SharedInstance.clips [(int)clip];
		SharedInstance.effects.loop = loop;
		if (!SharedInstance.effects.mute) {
			SharedInstance.effects.Play ();
		}
	}

	public void setSoundMode(bool on)
	{
		effects.mute = !on;
	}
}

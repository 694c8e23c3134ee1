/*
 * Owns one looping AudioSource made in Awake. PlayBgSound unmutes before playing, so it undoes
 * muteBGSound, while stopBgSound leaves the mute flag as it is.
 */
using UnityEngine;

/// <summary>
/// The looping background music of the menu screens.
/// </summary>
public class BGSound : MonoBehaviour
{
	public static BGSound SharedInstance;
	public AudioSource music;

	void Awake()
	{
		SharedInstance = this;
		music = gameObject.AddComponent<AudioSource> ();
		music.clip = new AudioClip { name = "BG" };
		music.loop = true;
	}

	public void PlayBgSound()
	{
		music.mute = false;
		music.Play ();
	}

	public void stopBgSound()
	{
		music.Stop ();
	}

	public void muteBGSound()
	{
		music.mute = true;
		music.Stop ();
	}
}

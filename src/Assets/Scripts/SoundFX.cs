/*
 * Plays clips one-shot through a single AudioSource, so sounds overlap; PlayGuiSnd plays the GUI
 * clip.
 */
using UnityEngine;

public class SoundFX : MonoBehaviour
{
	public static SoundFX Ins;

	public AudioSource source;
	public AudioClip guiSnd;
	public AudioClip goldCoin;
	public AudioClip unlockSnd;

	void Awake()
	{
		Ins = this;
	}

	public void Play(AudioClip _clip)
	{
		source.PlayOneShot (_clip);
	}

	public void PlayGuiSnd()
	{
		Play (guiSnd);
	}
}

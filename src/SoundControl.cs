/*
 * Applies and saves two volumes. "FXS" sets the global AudioListener volume, and "Music" sets the
 * AudioSource on this object. Start sends the saved values through the same public setters the
 * sliders call, so each call both applies and rewrites the stored value.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundControl : MonoBehaviour
{
	private float soundScroll;
	private float MusicScroll;
	private AudioSource SuondMusic;

	// Use this for initialization
	void Start ()
	{
		// Must be fetched before SuondMusecFunctions, which writes to its volume.
		SuondMusic = GetComponent<AudioSource> ();
		SuondMusecFunctions (PlayerPrefs.GetFloat ("Music",1)
		                    );
		SuondFXFunctions (PlayerPrefs.GetFloat ("FXS", 1));
	}
	void SoundFXComtrol ()
	{
		AudioListener.volume = soundScroll;
	}

	public void SuondFXFunctions (float soundFX)
	{
		soundScroll = soundFX;
		PlayerPrefs.SetFloat ("FXS", soundScroll);
		SoundFXComtrol ();
	}

	void SoundMusicComtrol ()
	{
		SuondMusic.volume = MusicScroll;
	}
	
	public void SuondMusecFunctions (float soundMusec)
	{
		MusicScroll = soundMusec;
		PlayerPrefs.SetFloat ("Music",MusicScroll);
		SoundMusicComtrol ();
	}

}

/*
 * Plays the win or fail clip on its object's AudioSource; the static reference exists only after
 * Start has run.
 */
using UnityEngine;

public class GameSoundController2 : MonoBehaviour
{
	public static GameSoundController2 gameSoundController2Script;
	public AudioClip winClip;
	public AudioClip failClip;

	void Start()
	{
		gameSoundController2Script=this;
	}

	public void PlayWin()
	{
		audio.PlayOneShot(winClip);
	}

	public void PlayFail()
	{
		audio.PlayOneShot(failClip);
	}
}

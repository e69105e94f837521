/*
 * Plays the medkit clip on its AudioSource; the static reference is set at Start.
 */
using UnityEngine;

public class GameSoundController : MonoBehaviour
{
	public static GameSoundController gameSoundControllerScript;
	public AudioClip drinkMedkitClip;

	void Start()
	{
		gameSoundControllerScript=this;
	}

	public void DrinkMedkitSound()
	{
		audio.PlayOneShot(drinkMedkitClip);
	}
}

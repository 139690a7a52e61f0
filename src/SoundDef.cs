/*
 * Plays the assigned fireSound when fire is called, so fireSound must be set first.
 */
using UnityEngine;

public class SoundDef : MonoBehaviour
{
	public AudioSource fireSound;

	public void fire()
	{
		fireSound.Play();
	}
}

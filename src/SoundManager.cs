/*
 * Plays the clip loaded from Resources under the given name through the serialized audio source.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public static SoundManager Instance { get; private set; }

	[SerializeField]
	private AudioSource audioSource;

	void Awake () {
		Instance = this;
	}

	public void Play (string clipName) {
		audioSource.PlayOneShot(Resources.Load<AudioClip>(clipName));
	}
}

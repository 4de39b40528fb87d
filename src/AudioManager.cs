/*
 * Caches the AudioSource on its own object in Awake, then plays a given clip, stops it, and
 * reports whether it is idle.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    AudioSource audioSource;

    void Awake() => audioSource = GetComponent<AudioSource>();

    public bool CanReproduce() => !audioSource.isPlaying;

    public void Reproduce(AudioClip audioClip)
    {
        audioSource.clip = audioClip;
        audioSource.Play();
    }

    public void Stop() => audioSource.Stop();
}

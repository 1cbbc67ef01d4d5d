using UnityEngine;

/// <summary>
/// Plays the game's announcements on this client's audio source.
/// </summary>
public class LocalSounds : MonoBehaviour
{
    public static LocalSounds S;

    void Awake()
    {
        S = this;
    }

    public void PlaySound(AudioClip clip)
    {
        GetComponent<AudioSource>().PlayOneShot(clip);
    }
}

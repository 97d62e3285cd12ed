using UnityEngine;

/// <summary>
/// Holds the scene's sounds, one AudioSource a sound, and plays or stops them by their clip's name.
/// Reached through the static Instance that Awake sets.
/// </summary>
public class AudioControl : MonoBehaviour {
    public static AudioControl Instance;
    public AudioSource[] sounds;

    void Awake()
    {
        Instance = this;
    }

    AudioSource Find(string name)
    {
        return System.Array.Find(sounds, s => s.clip.name == name);
    }

    public void OpenSound(string name)
    {
        Find(name).Play();
    }

    public void StopSound(string name)
    {
        Find(name).Stop();
    }

    public void StopAllSound()
    {
        for (int i = 0; i < sounds.Length; i++)
        {
            sounds[i].Stop();
        }
    }
}

/*
 * Loads three clips from Resources and plays them through one static AudioSource, so any script
 * can trigger a sound by string key without holding a reference. The static fields stay null until
 * some instance has run Start.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static AudioClip yazı,şimşek,adım;
    static AudioSource audioSrc;

    void Start()
    {
        yazı = Resources.Load<AudioClip>("diyalog");
        şimşek = Resources.Load<AudioClip>("yağmur");
        adım = Resources.Load<AudioClip>("yürüme sesi efekti");

        audioSrc = GetComponent<AudioSource>();
    }

    /// <summary>
    /// Maps the keys "yazı", "efekt" and "step" to their clips. Any other key does nothing.
    /// </summary>
    public static void PlaySound (string clip)
    {
        switch (clip)
        {

            case "yazı":
                audioSrc.PlayOneShot(yazı);
                break;
            case "efekt":
                audioSrc.PlayOneShot(şimşek);
                break;
            case "step":
                audioSrc.PlayOneShot(adım);
                break;
        }
    }

    public static void StopSound (string clip)
    {
        switch (clip)
        {

            case "step":
                audioSrc.Stop();
                break;
        }
    }
}

/*
 * Plays randomly chosen music clips one after another while the saved sound preference is on, and
 * stops playback when it is off. Clips are loaded once into a static list shared by every
 * instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class SoundMusicController : MonoBehaviour
{
    AudioSource audioSource;
    public static List <AudioClip> list_font_music = new List<AudioClip>();


    void Awake()
    {
        if(list_font_music.Count == 0)
        {
            AudioClip[] audios = Resources.LoadAll<AudioClip>("Sounds/");
            foreach (var clip in audios)
            {
                if (clip.name.Contains("music"))
                {
                    list_font_music.Add(clip);
                }
            }

        }
    }
    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // Read every frame, so toggling the preference takes effect at once; an unset key reads as
        // 0, meaning off.
        if(PlayerPrefs.GetInt("isSound") == 1)
        {
            if (!audioSource.isPlaying)
            {
                // The integer overload excludes the upper bound, so any index from 0 to Count-1
                // can come up.
                audioSource.clip = list_font_music[Random.Range
                    (0, list_font_music.Count)];
                audioSource.Play();
            }
        }
        else
        {
            audioSource.Stop();
        }
    }
}

using UnityEngine;

/// <summary>
/// Keeps one music player alive across scenes; a later copy destroys itself.
/// </summary>
public class Musicmanager : MonoBehaviour
{
    public static Musicmanager instance;
    AudioSource music;
    float musicvolume = 1f;

    void Start()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
        music = GetComponent<AudioSource>();
    }

   

    void Update()
    {
        //this is used to keep track of your audio source and determine if its playing or not
        if(Application.loadedLevelName == "Main menu" || Application.loadedLevelName == "levelmenu")
        {
            // Zero volume marks music stopped by a level scene, so returning to a menu restarts it
            // at the saved volume, unless that volume is zero.
            if(music.volume == 0 && musicvolume > 0)
            {
                music.Play();
                music.volume = musicvolume;
            }
        }
        else
        {
            music.Stop();
            // Zeroing here is what the menu check above looks for.
            music.volume = 0f;
        }
    }
    public void setmusicvolume(float volume)
    {
        playorturnoffmusic(volume);
    }
    public void playorturnoffmusic(float volume)
    {
        //this is used when adjusting the slider this is going to control what happens directly to the music
        musicvolume = volume;
        music.volume = musicvolume;
        // Volume 0 stops playback; any higher value starts it if idle.
        if (music.volume > 0)
        {
            if (!music.isPlaying)
            {
                music.Play();
            }
        }
        else if (music.volume == 0)
        {
            if (music.isPlaying)
            {
                music.Stop();
            }
        }
    }
    public float Getmusicvolume()
    {
        return musicvolume;
    }

}

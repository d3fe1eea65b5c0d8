/*
 * Drives the main menu: buttons load scene index 1, quit, or toggle a settings panel whose slider
 * forwards volume to the Musicmanager singleton, and Start mutes the menu audio when the saved
 * volume is zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class MainmenuManager : MonoBehaviour
{

    public GameObject settingspanel;
    public Slider musicslider;
    public AudioSource audios;

    void Start()
    {
        float musicvolume = PlayerPrefs.GetFloat("musicvolume", 1);
        if(musicvolume == 0)
        {
            audios.volume = 0f; 
        }
    }
    void Update()
    {
        RenderSettings.skybox.SetFloat("_Rotation", Time.time * 0.3f);

    }
    public void Getvolume(float volume)
    {
        Musicmanager.instance.setmusicvolume(volume);

    }
    public void play()
    {

        SceneManager.LoadScene(1);

    }
    public void settings()
    {
        musicslider.value = Musicmanager.instance.Getmusicvolume();
        settingspanel.SetActive(true);
        // Saves the volume as it stands when the panel opens, which Start reads back on the next
        // load.
        PlayerPrefs.SetFloat("musicvolume", musicslider.value);

    }
    public void Quit()
    {
        Application.Quit();
    }
    public void turnoffsettings()
    {
        settingspanel.SetActive(false);
    }
}

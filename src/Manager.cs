/*
 * Handles pausing and navigation inside a level. Escape shows the pause panel and freezes time,
 * and resume undoes this only if time is frozen. Restart, level menu and main menu reset the
 * player and the shared checkpoint to a fixed start point, and every leaving path restores
 * timeScale to 1 so the next scene is not frozen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Manager : MonoBehaviour
{
    public static Manager instance;
    public Transform player;
    public bool managerrestart;
    public GameObject pausepanel;

    void Start()
    {
        if(instance == null)
        {
            instance = this;
        }
    }
    private void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            pausepanel.SetActive(true);
            Time.timeScale = 0f;
        }
    }
    public void resume()
    {
        if(Time.timeScale == 0f)
        {
            Time.timeScale = 1f;
            pausepanel.SetActive(false);
        }
    }
    public void restart()
    {
        managerrestart = true;
        pausepanel.SetActive(false);
        // The chained assignment writes the same start position to both the checkpoint static and
        // the player.
        player.transform.position = checkpoint.reachedcheckpoint = new Vector3(-1.78f, 1.23f, 0);
        Time.timeScale = 1f;
        Application.LoadLevel(Application.loadedLevel);
    }
    public void exit()
    {
        Application.LoadLevel("levelmenu");
        Time.timeScale = 1f;
        pausepanel.SetActive(false);
    }
    public void levelmenu()
    {
        Application.LoadLevel("levelmenu");
        Time.timeScale = 1f;
        player.transform.position = checkpoint.reachedcheckpoint = new Vector3(-1.78f, 1.23f, 0);
    }
    public void mainmenu()
    {
        Application.LoadLevel("Main menu");
        Time.timeScale = 1f;
        player.transform.position = checkpoint.reachedcheckpoint = new Vector3(-1.78f, 1.23f, 0);
    }
}

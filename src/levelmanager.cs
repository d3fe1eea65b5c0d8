/*
 * Runs the level-select screen. Start locks every button past the highest unlocked level read from
 * PlayerPrefs. The public methods, meant for button callbacks, load a scene by name, and the level
 * ones also set Time.timeScale to 1, since the finish scripts leave the game frozen at 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelmanager : MonoBehaviour {
	public Button[] levels;
	// Use this for initialization
	void Start () {
		// The default of 1 means a fresh save shows only the first button as usable.
		int levelreached = PlayerPrefs.GetInt ("levelreached", 1);
		for (int i = 0; i < levels.Length; i++) {
			// Index i maps to level i + 1. With levelreached 3, indices 0–2 stay as they are and 3
			// onward are disabled. This loop never re-enables a button.
			if (i + 1 > levelreached)
				levels [i].interactable = false;
		}

	}
	
	public void backtomainmenu()
	{
		// Unlike the level methods, this one leaves Time.timeScale unchanged.
		Application.LoadLevel ("Main menu");
	}
	public void level1()
	{
		Application.LoadLevel ("level1");
		// Resetting to 1 undoes the 0 set by the finish coroutine, which would otherwise keep the
		// loaded level frozen.
		Time.timeScale = 1;
	}
	public void level2()
	{
		// This scene name contains a space, unlike the other level scene names, so it must match
		// the build's scene exactly.
		Application.LoadLevel ("level 2");
		Time.timeScale = 1;
	}
	public void level3()
	{
		Application.LoadLevel ("level3");
		Time.timeScale = 1;
	}
	public void level4()
	{
		Application.LoadLevel ("level4");
		Time.timeScale = 1;
	}
	public void level5()
	{
		Application.LoadLevel ("level5");
		Time.timeScale = 1;
	}
	public void level6()
	{
		Application.LoadLevel ("level6");
		Time.timeScale = 1;
	}
	public void level7()
	{
		Application.LoadLevel ("level7");
		Time.timeScale = 1;
	}
	public void level8()
	{
		Application.LoadLevel ("level8");
		Time.timeScale = 1;
	}
	public void level9()
	{
		Application.LoadLevel ("level9");
		Time.timeScale = 1;
	}
	public void level10()
	{
		Application.LoadLevel ("level10");
		Time.timeScale = 1;
	}
	public void level11()
	{
		Application.LoadLevel ("level11");
		Time.timeScale = 1;
	}
	public void level12()
	{
		Application.LoadLevel ("level12");
		Time.timeScale = 1;
	}
	public void level13()
	{
		Application.LoadLevel ("level13");
		Time.timeScale = 1;
	}
	public void level14()
	{
		Application.LoadLevel ("level14");
		Time.timeScale = 1;
	}
	public void level15()
	{
		Application.LoadLevel ("level15");
		Time.timeScale = 1;
	}

}

/*
 * Shows saved star ratings on a level list. Start runs one method per level, fifteen in all; each
 * reads an integer from PlayerPrefs under its own key and turns on as many of that level's three
 * star objects as the value says, turning the rest off. Values other than 1, 2 or 3, including the
 * 0 PlayerPrefs returns for a missing key, leave that level's objects as they were set in the
 * scene.
 */
using UnityEngine;
public class starrates : MonoBehaviour
{
    /// <summary>
    /// Rating icons for the level read by givestar; each later group of three serves the matching
    /// levelN method.
    /// </summary>
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject level2star1;
    public GameObject level2star2;
    public GameObject level2star3;
    public GameObject level3star1;
    public GameObject level3star2;
    public GameObject level3star3;
    public GameObject level4star1;
    public GameObject level4star2;
    public GameObject level4star3;
    public GameObject level5star1;
    public GameObject level5star2;
    public GameObject level5star3;
    public GameObject level6star1;
    public GameObject level6star2;
    public GameObject level6star3;
    public GameObject level7star1;
    public GameObject level7star2;
    public GameObject level7star3;
    public GameObject level8star1;
    public GameObject level8star2;
    public GameObject level8star3;
    public GameObject level9star1;
    public GameObject level9star2;
    public GameObject level9star3;
    public GameObject level10star1;
    public GameObject level10star2;
    public GameObject level10star3;
    public GameObject level11star1;
    public GameObject level11star2;
    public GameObject level11star3;
    public GameObject level12star1;
    public GameObject level12star2;
    public GameObject level12star3;
    public GameObject level13star1;
    public GameObject level13star2;
    public GameObject level13star3;
    public GameObject level14star1;
    public GameObject level14star2;
    public GameObject level14star3;
    public GameObject level15star1;
    public GameObject level15star2;
    public GameObject level15star3;
    /// <summary>
    /// Start runs once in this object's life, so ratings saved later are shown only when a new
    /// instance starts.
    /// </summary>
    void Start()
    {
        // Each call touches only its own level's objects, but an unassigned object in a branch
        // that runs throws and stops every later call in this sequence.
        givestar();
        level2starrating();
        level3starrating();
        level4starrating();
        level5starrating();
        level6starrating();
        level7starrating();
        level8starrating();
        level9starrating();
        level10starrating();
        level11starrating();
        level12starrating();
        level13starrating();
        level14starrating();
        level15starrating();
    }
    /// <summary>
    /// Reads key "star": for example 2 turns star1 and star2 on and star3 off, and 3 turns all
    /// three on.
    /// </summary>
    public void givestar()
    {
        int get = PlayerPrefs.GetInt("star");
        if(get==1)
        {
            star1.SetActive(true);
            star2.SetActive(false);
            star3.SetActive(false);
        }
         // The three ifs are separate, but since get holds one value at most one of them matches.
         if(get==2)
        {
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(false);
        }
        if(get==3)
        {
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);
        }
    }
/// <summary>
/// Reads key "level2stars", which ends in s while the later levels' keys do not; 3 turns on all
/// three level2 objects.
/// </summary>
public void level2starrating()
    {
        int get = PlayerPrefs.GetInt("level2stars");
        if(get==1)
        {
            level2star1.SetActive(true);
            level2star2.SetActive(false);
            level2star3.SetActive(false);
        }
         if(get==2)
        {
            level2star1.SetActive(true);
            level2star2.SetActive(true);
            level2star3.SetActive(false);
        }
        if(get==3)
        {
            level2star1.SetActive(true);
            level2star2.SetActive(true);
            level2star3.SetActive(true);
        }
    }
/// <summary>
/// Reads key "level3star"; a stored 1 shows level3star1 and hides the other two.
/// </summary>
public void level3starrating()
    {
        int get = PlayerPrefs.GetInt("level3star");
        if(get==1)
        {
            level3star1.SetActive(true);
            level3star2.SetActive(false);
            level3star3.SetActive(false);
        }
         if(get==2)
        {
            level3star1.SetActive(true);
            level3star2.SetActive(true);
            level3star3.SetActive(false);
        }
        if(get==3)
        {
            level3star1.SetActive(true);
            level3star2.SetActive(true);
            level3star3.SetActive(true);
        }
    }
/// <summary>
/// Reads key "level4star"; a missing key reads as 0, so no branch runs and the level4 objects keep
/// their scene state.
/// </summary>
public void level4starrating()
    {
        int get = PlayerPrefs.GetInt("level4star");
        if(get==1)
        {
            level4star1.SetActive(true);
            level4star2.SetActive(false);
            level4star3.SetActive(false);
        }
         if(get==2)
        {
            level4star1.SetActive(true);
            level4star2.SetActive(true);
            level4star3.SetActive(false);
        }
        if(get==3)
        {
            level4star1.SetActive(true);
            level4star2.SetActive(true);
            level4star3.SetActive(true);
        }
    }
    /// <summary>
    /// Reads key "level5star"; 2 shows level5star1 and level5star2 and hides level5star3.
    /// </summary>
    public void level5starrating()
    {
        int get = PlayerPrefs.GetInt("level5star");
        if(get==1)
        {
            level5star1.SetActive(true);
            level5star2.SetActive(false);
            level5star3.SetActive(false);
        }
         if(get==2)
        {
            level5star1.SetActive(true);
            level5star2.SetActive(true);
            level5star3.SetActive(false);
        }
        if(get==3)
        {
            level5star1.SetActive(true);
            level5star2.SetActive(true);
            level5star3.SetActive(true);
        }
    }
    /// <summary>
    /// Reads key "level6star"; a value such as 4 matches no branch, leaving all three objects
    /// untouched.
    /// </summary>
    public void level6starrating()
    {
        int get = PlayerPrefs.GetInt("level6star");
        if(get==1)
        {
            level6star1.SetActive(true);
            level6star2.SetActive(false);
            level6star3.SetActive(false);
        }
         if(get==2)
        {
            level6star1.SetActive(true);
            level6star2.SetActive(true);
            level6star3.SetActive(false);
        }
        if(get==3)
        {
            level6star1.SetActive(true);
            level6star2.SetActive(true);
            level6star3.SetActive(true);
        }
    }
    /// <summary>
    /// Reads key "level7star"; each branch sets all three objects, so the result does not depend on
    /// their state before the call.
    /// </summary>
    public void level7starrating()
    {
        int get = PlayerPrefs.GetInt("level7star");
        if(get==1)
        {
            level7star1.SetActive(true);
            level7star2.SetActive(false);
            level7star3.SetActive(false);
        }
         if(get==2)
        {
            level7star1.SetActive(true);
            level7star2.SetActive(true);
            level7star3.SetActive(false);
        }
        if(get==3)
        {
            level7star1.SetActive(true);
            level7star2.SetActive(true);
            level7star3.SetActive(true);
        }
    }
    /// <summary>
    /// Reads key "level8star"; 3 turns on all of level8star1 to level8star3, and 1 turns off the
    /// last two.
    /// </summary>
    public void level8starrating()
    {
        int get = PlayerPrefs.GetInt("level8star");
        if(get==1)
        {
            level8star1.SetActive(true);
            level8star2.SetActive(false);
            level8star3.SetActive(false);
        }
         if(get==2)
        {
            level8star1.SetActive(true);
            level8star2.SetActive(true);
            level8star3.SetActive(false);
        }
        if(get==3)
        {
            level8star1.SetActive(true);
            level8star2.SetActive(true);
            level8star3.SetActive(true);
        }
    }
    /// <summary>
    /// Reads key "level9star"; 1 leaves only level9star1 on, and 2 adds level9star2.
    /// </summary>
    public void level9starrating()
    {
        int get = PlayerPrefs.GetInt("level9star");
        if(get==1)
        {
            level9star1.SetActive(true);
            level9star2.SetActive(false);
            level9star3.SetActive(false);
        }
         if(get==2)
        {
            level9star1.SetActive(true);
            level9star2.SetActive(true);
            level9star3.SetActive(false);
        }
        if(get==3)
        {
            level9star1.SetActive(true);
            level9star2.SetActive(true);
            level9star3.SetActive(true);
        }
    }
    /// <summary>
    /// Reads key "level10star"; same mapping as the others, so 2 shows the first two level10
    /// objects.
    /// </summary>
    public void level10starrating()
    {
        int get = PlayerPrefs.GetInt("level10star");
        if(get==1)
        {
            level10star1.SetActive(true);
            level10star2.SetActive(false);
            level10star3.SetActive(false);
        }
         if(get==2)
        {
            level10star1.SetActive(true);
            level10star2.SetActive(true);
            level10star3.SetActive(false);
        }

        if(get==3)
        {
            level10star1.SetActive(true);
            level10star2.SetActive(true);
            level10star3.SetActive(true);
        }
    }
    /// <summary>
    /// Reads key "level11star"; negative values match nothing, just like 0.
    /// </summary>
    public void level11starrating()
    {
        int get = PlayerPrefs.GetInt("level11star");
        if(get==1)
        {
            level11star1.SetActive(true);
            level11star2.SetActive(false);
            level11star3.SetActive(false);
        }
         if(get==2)
        {
            level11star1.SetActive(true);
            level11star2.SetActive(true);
            level11star3.SetActive(false);
        }
        if(get==3)
        {
            level11star1.SetActive(true);
            level11star2.SetActive(true);
            level11star3.SetActive(true);
        }
    }
    /// <summary>
    /// Reads key "level12star"; 3 shows all level12 objects, and 2 hides level12star3.
    /// </summary>
    public void level12starrating()
    {
        int get = PlayerPrefs.GetInt("level12star");
        if(get==1)
        {
            level12star1.SetActive(true);
            level12star2.SetActive(false);
            level12star3.SetActive(false);
        }
         if(get==2)
        {
            level12star1.SetActive(true);
            level12star2.SetActive(true);
            level12star3.SetActive(false);
        }
        if(get==3)
        {
            level12star1.SetActive(true);
            level12star2.SetActive(true);
            level12star3.SetActive(true);
        }
    }
    /// <summary>
    /// Reads key "level13star"; 1 turns level13star2 and level13star3 off and level13star1 on.
    /// </summary>
    public void level13starrating()
    {
        int get = PlayerPrefs.GetInt("level13star");
        if(get==1)
        {
            level13star1.SetActive(true);
            level13star2.SetActive(false);
            level13star3.SetActive(false);
        }
         if(get==2)
        {
            level13star1.SetActive(true);
            level13star2.SetActive(true);
            level13star3.SetActive(false);
        }
        if(get==3)
        {
            level13star1.SetActive(true);
            level13star2.SetActive(true);
            level13star3.SetActive(true);
        }
    }
    /// <summary>
    /// Reads key "level14star"; 2 leaves level14star3 off, and 3 turns it on.
    /// </summary>
    public void level14starrating()
    {
        int get = PlayerPrefs.GetInt("level14star");
        if(get==1)
        {
            level14star1.SetActive(true);
            level14star2.SetActive(false);
            level14star3.SetActive(false);
        }
         if(get==2)
        {
            level14star1.SetActive(true);
            level14star2.SetActive(true);
            level14star3.SetActive(false);
        }
        if(get==3)
        {
            level14star1.SetActive(true);
            level14star2.SetActive(true);
            level14star3.SetActive(true);
        }
    }
    /// <summary>
    /// Reads key "level15star" and is the last call in Start; an unassigned object here throws only
    /// when a branch that uses it runs.
    /// </summary>
    public void level15starrating()
    {
        int get = PlayerPrefs.GetInt("level15star");
        if(get==1)
        {
            level15star1.SetActive(true);
            level15star2.SetActive(false);
            level15star3.SetActive(false);
        }
         if(get==2)
        {
            level15star1.SetActive(true);
            level15star2.SetActive(true);
            level15star3.SetActive(false);
        }
        if(get==3)
        {
            level15star1.SetActive(true);
            level15star2.SetActive(true);
            level15star3.SetActive(true);
        }
    }
}

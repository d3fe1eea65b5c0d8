/*
 * Decides at scene start whether to show a rate-the-game panel, using a launch countdown stored as
 * a string in PlayerPrefs. Start hides the panel. CanshowRateit then counts the countdown down,
 * and when it reaches zero and the device has some network reachability, the panel is shown. Both
 * public button handlers write a new countdown and hide the panel, and rating also opens the store
 * page.
 */
using System;
using UnityEngine;
using UnityEngine.UI;




public class Rater : MonoBehaviour
{

     public GameObject RateGameShow;

    int initiallaunchcount = 2;
    int remindlatercount = 3;

    void Start()
    {
       
        showApIraterFinalX();
    }



    string GetURL()
    {
        string PACKAGE_NAME = "com.example.ballgame";
        string APP_URL = "https://play.google.com/store/apps/details?id=" + PACKAGE_NAME;

        return APP_URL;
    }

    void RateAppShow()
    {
        RateGameShow.SetActive(true);
    }

    public void ButtonRatenow()
    {
        // The next launch reads 100000 and stores 99999, so the panel stays hidden for that many
        // more launches.
        PlayerPrefs.SetString("counterrater", "100000");
        Application.OpenURL(GetURL());
        RateGameShow.SetActive(false);

    }

    public void ButtonRemindMeLater()
    {
        PlayerPrefs.SetString("counterrater", remindlatercount.ToString());
        RateGameShow.SetActive(false);
    }

    /// <summary>
    /// GetString gives an empty string for a missing key, so the first run takes the else branch
    /// and sets the countdown to 2. The next run stores 1. The run after reaches 0 and returns true
    /// without storing, so the panel shows on every run until a button writes a new value.
    /// </summary>
    bool CanshowRateit()
    {
        bool result = false;
		string firsttimerater = string.Empty;

        try
        {
            firsttimerater = PlayerPrefs.GetString("firsttimerater");
        }
        catch (Exception)
        {
            PlayerPrefs.SetString("firsttimerater", "no");
            PlayerPrefs.SetString("counterrater", initiallaunchcount.ToString());
        }



        if (firsttimerater == "no")
        {
            string counterrater = PlayerPrefs.GetString("counterrater");
            int counter = int.Parse(counterrater);
            counter--;

            if (counter <= 0)
            {
                result = true;
            }
            else
            {
                PlayerPrefs.SetString("counterrater", counter.ToString());
            }
        }
        else
        {
            PlayerPrefs.SetString("firsttimerater", "no");
            PlayerPrefs.SetString("counterrater", initiallaunchcount.ToString());
        }


        return result;
    }

    void ShowAPIrateFinal()
    {
        // Any exception thrown by the check or by showing the panel is caught here, and the prompt
        // is skipped.
        try
        {
            if (CanshowRateit())
            {
                if (checknetworkavailbility())
                {
                    RateAppShow();
                }
            }
        }
        catch (Exception)
        {
        }
    }

    void showApIraterFinalX()
    {
        RateGameShow.SetActive(false);
        ShowAPIrateFinal();
    }

    bool checknetworkavailbility()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
            return true;

        return false;

    }

}

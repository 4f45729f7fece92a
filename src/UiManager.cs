/*
 * Runs the menus, skin shop, sound toggle, play-mode switch and second-chance ad flow of a Unity
 * scene, with its public methods serving as UI event handlers. Lasting state lives in PlayerPrefs:
 * the mode under both "playmodee" (int, read by Start) and "playmode" (string), the flag currency
 * under "flags", unlock markers such as "2Tree", and selection indices such as "SelectedBall".
 * Start restores the mode and its ring, StartGame unpauses and, in simple mode, starts the timer
 * that Update advances. While GameManager shows its second-chance image, Update fills a countdown
 * bar and at 100 pauses and swaps in the game-over menu. The ad callbacks reload scene 0 with
 * "secondChance" set to "true".
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class UiManager : MonoBehaviour {
    public static UiManager UIinstance = null;

    public GameObject LoadingBar;
    /// <summary>
    /// Rate at which the countdown bar gains percentage points per second; for example 25 fills it
    /// from 0 to 100 in 4 seconds, because Update forces Time.timeScale to 1 while it fills.
    /// </summary>
    public float speed;
    /// <summary>
    /// Countdown progress from 0 up to 100, shown as currentAmount / 100 on the bar; only Start
    /// sets it back to 0, so each scene load gets one full countdown.
    /// </summary>
    public float currentAmount;
    public GameObject treePool;
    public GameObject ring1;
    public GameObject ring2;
    public GameObject soundOffBtn;
    public GameObject soundOnnBtn;
    public GameObject[] SkinMenu_ImagesText;
    public Text SkinText;
    public GameObject PlayGamesMenu;

    [Header("Skins")]
    public GameObject treeScroller;
    public GameObject BallsScroller;
    public GameObject BackgroundScroller;
    public FbHolder FBHOLDER_instance;
    public GameObject OBJ_leaderboard;
    public GameObject OBJ_RestartBtn;
    public Material [] N;
    public GameObject OBJ_CustomizeMenu;
    public GameObject OBJ_settingmenu;
    public GameObject OBJ_startscreen;
    /// <summary>
    /// 0 means simple (timed) mode and 1 means endless; Start loads it from "playmodee" and the two
    /// mode buttons change it.
    /// </summary>
    public int playmode;
    /// <summary>
    /// Only StartGame sets this, and only in simple mode; nothing here clears it, so the timer runs
    /// until the scene is reloaded.
    /// </summary>
    bool timerStarted;
    /// <summary>
    /// Seconds of scaled game time counted since StartGame in simple mode.
    /// </summary>
    float timer;
    public Text txt_timer;

    public GameObject DayQuad;
    public GameObject NightQuad;

    Vector3 position;

    public void Play()
    {
        gameObject.GetComponent<AudioSource>().Play();
        // Each press flips the play-games panel between shown and hidden.
        if (PlayGamesMenu.active)
        {
            PlayGamesMenu.SetActive(false);

        }
        else
        {
            PlayGamesMenu.SetActive(true);
        }
    }
    public static UiManager instancee
    {
        get;
        set;
    }
    private void Start()
    {
        // GetInt returns 0 for a missing key, so on a first launch the game is in simple mode and
        // ring1 is shown.
        playmode = PlayerPrefs.GetInt("playmodee");
        currentAmount = 0;
        position = transform.position;
        direction = 0;
        BonusCumbo = 0;
        ballcolors = 0;

        // A stored value other than 0 or 1 matches neither branch and leaves both rings as they
        // were set in the scene.
        if (PlayerPrefs.GetInt("playmodee") == 1)
        {
            ring1.SetActive(false);
            ring2.SetActive(true);
        }

        if (PlayerPrefs.GetInt("playmodee") == 0)
        {
            ring1.SetActive(true);
            ring2.SetActive(false);
        }


    }

   
     
    /// <summary>
    /// Flips the static direction between 0 and 1 and clears BallController.press each time.
    /// </summary>
    public void MoveButton()
    {
       
        BallController.press = 0;
        if (direction == 1)
        {
            direction = 0;
        }
        else
        {
            direction = 1;
        }
    }
    public void RestartGame()
    {
        gameObject.GetComponent<AudioSource>().Play();
        // Reloads the scene at build index 0; the statics at the end of the class survive, but
        // Start resets them.
        Application.LoadLevel(0);
    }
    public void customizeMenu()
    {
        gameObject.GetComponent<AudioSource>().Play();
        
        // The interstitial is shown only when the menu opens, never when it closes, and only while
        // "AdsRemovel" is not 1.
        if (OBJ_CustomizeMenu.active == false)
        {
            OBJ_CustomizeMenu.SetActive(true);
            if (PlayerPrefs.GetInt("AdsRemovel") != 1)
            {
                AdManager.Instance.ShowInterstial();
            }
        }
        else
        {
            OBJ_CustomizeMenu.SetActive(false);
        }
    }
    public void SelectTree(int val)
    {
        gameObject.GetComponent<AudioSource>().Play();
        // Tree 1 is free, so it is always stored as the selection and gets no unlock check.
        if (val == 1)
        {
            PlayerPrefs.SetInt("SelectedTree", 1);
            SkinText.text = "Green Tree Selected!";
            // GameObject.Find only returns active objects, so Tree1 to Tree6 must all be active in
            // the hierarchy, or the chained call throws a NullReferenceException. Only the chosen
            // tree's Animator is left enabled, and that highlights it.
            GameObject.Find("Tree1").GetComponentInChildren<Animator>().enabled = true;
            GameObject.Find("Tree2").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree3").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree4").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree5").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree6").GetComponentInChildren<Animator>().enabled = false;

        }

        else if (val == 2)
        {
            // The Animator switch happens before the unlock check, so the tree animates even when
            // the purchase fails, while "SelectedTree" keeps its previous value.
            GameObject.Find("Tree1").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree2").GetComponentInChildren<Animator>().enabled = true;
            GameObject.Find("Tree3").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree4").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree5").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree6").GetComponentInChildren<Animator>().enabled = false;

            // Trees 2 to 6 cost 50, 100, 150, 200 and 250 flags. Once "nTree" holds "unlocked",
            // choosing that tree again only selects it and charges nothing.
            if (PlayerPrefs.GetString("2Tree") != "unlocked")
            {
                // The comparison is inclusive, so exactly 50 flags buys this tree and leaves 0.
                if (PlayerPrefs.GetInt("flags") >= 50)
                {
                    PlayerPrefs.SetInt("SelectedTree", 2);
                    SkinText.text = "UNLOCKED!";
                    PlayerPrefs.SetString("2Tree", "unlocked");
                    // Flags are read again and saved with the price taken off; a second selection
                    // skips this branch because the unlock key was written just before.
                    PlayerPrefs.SetInt("flags", PlayerPrefs.GetInt("flags") - 50);
                }
                else
                {
                    SkinText.text = "Less Flags!";
                }
            }
            else
            {
                PlayerPrefs.SetInt("SelectedTree", 2);
                SkinText.text = "Orange Tree Selected!";
            }
        }

        else  if (val == 3)
        {
            GameObject.Find("Tree1").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree2").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree3").GetComponentInChildren<Animator>().enabled = true;
            GameObject.Find("Tree4").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree5").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree6").GetComponentInChildren<Animator>().enabled = false;

            if (PlayerPrefs.GetString("3Tree") != "unlocked")
            {
                // Example: with 120 flags, 120 >= 100, so tree 3 becomes selected, "3Tree" becomes
                // "unlocked" and 20 flags remain; with 90 flags nothing is stored and only the
                // message changes.
                if (PlayerPrefs.GetInt("flags") >= 100)
                {
                    PlayerPrefs.SetInt("SelectedTree", 3);
                    SkinText.text = "UNLOCKED!";
                    PlayerPrefs.SetString("3Tree", "unlocked");
                    PlayerPrefs.SetInt("flags", PlayerPrefs.GetInt("flags") - 100);
                }
                else
                {
                    SkinText.text = "Less Flags!";
                }
            }
            else
            {
                PlayerPrefs.SetInt("SelectedTree", 3);
                SkinText.text = "Light Green Tree Selected!";
            }
        }

        else if (val == 4)
        {
            GameObject.Find("Tree1").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree2").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree3").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree4").GetComponentInChildren<Animator>().enabled = true;
            GameObject.Find("Tree5").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree6").GetComponentInChildren<Animator>().enabled = false;

            if (PlayerPrefs.GetString("4Tree") != "unlocked")
            {
                // Same rule at price 150: the selection, unlock marker and deduction are written
                // together, or none of them are.
                if (PlayerPrefs.GetInt("flags") >= 150)
                {
                    PlayerPrefs.SetInt("SelectedTree", 4);
                    SkinText.text = "UNLOCKED!";
                    PlayerPrefs.SetString("4Tree", "unlocked");
                    PlayerPrefs.SetInt("flags", PlayerPrefs.GetInt("flags") - 150);
                }
                else
                {
                    SkinText.text = "Less Flags!";
                }
            }
            else
            {
                PlayerPrefs.SetInt("SelectedTree", 4);
                SkinText.text = " Yellow Tree Selected!";
            }
        }

        else if(val == 5)
        {
            GameObject.Find("Tree1").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree2").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree3").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree4").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree5").GetComponentInChildren<Animator>().enabled = true;
            GameObject.Find("Tree6").GetComponentInChildren<Animator>().enabled = false;

            if (PlayerPrefs.GetString("5Tree") != "unlocked")
            {
                if (PlayerPrefs.GetInt("flags") >= 200)
                {
                    PlayerPrefs.SetInt("SelectedTree", 5);
                    SkinText.text = "UNLOCKED!";
                    PlayerPrefs.SetString("5Tree", "unlocked");
                    PlayerPrefs.SetInt("flags", PlayerPrefs.GetInt("flags") - 200);
                }
                else
                {
                    SkinText.text = "Less Flags!";
                }
            }
            else
            {
                PlayerPrefs.SetInt("SelectedTree", 5);
                SkinText.text = "Blue Tree Selected!";
            }
        }

        else if (val == 6)
        {
            GameObject.Find("Tree1").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree2").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree3").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree4").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree5").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Tree6").GetComponentInChildren<Animator>().enabled = true;

            if (PlayerPrefs.GetString("6Tree") != "unlocked")
            {
                if (PlayerPrefs.GetInt("flags") >= 250)
                {
                    PlayerPrefs.SetInt("SelectedTree", 6);
                    SkinText.text = "UNLOCKED!";
                    PlayerPrefs.SetString("6Tree", "unlocked");
                    PlayerPrefs.SetInt("flags", PlayerPrefs.GetInt("flags") - 250);
                }
                else
                {
                    SkinText.text = "Less Flags!";
                }
            }
            else
            {
                PlayerPrefs.SetInt("SelectedTree", 6);
                SkinText.text = "Pink Tree Selected!";
            }
        }
    }
    public void SelectBall(int val)
    {
        gameObject.GetComponent<AudioSource>().Play();
        // Balls use the same scheme as trees, with keys "2Ball" to "6Ball" and "SelectedBall", and
        // the same prices of 50 to 250 for balls 2 to 6; ball 1 is free.
        if (val == 1)
        {
            PlayerPrefs.SetInt("SelectedBall", 1);
            SkinText.text = "Blue Ball Selected!";
            // Ball1 to Ball6 must be active for GameObject.Find to return them; the enabled
            // Animator marks the current choice.
            GameObject.Find("Ball1").GetComponentInChildren<Animator>().enabled = true;
            GameObject.Find("Ball2").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball3").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball4").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball5").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball6").GetComponentInChildren<Animator>().enabled = false;
         
        }

        else if (val == 2)
        {
            GameObject.Find("Ball1").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball2").GetComponentInChildren<Animator>().enabled = true;
            GameObject.Find("Ball3").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball4").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball5").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball6").GetComponentInChildren<Animator>().enabled = false;

            // Example: with 260 flags, buying ball 2 leaves 210, and ball 6 at 250 is then out of
            // reach until more flags are earned.
            if (PlayerPrefs.GetString("2Ball") != "unlocked")
            {
                if (PlayerPrefs.GetInt("flags") >= 50)
                {
                    PlayerPrefs.SetInt("SelectedBall", 2);
                    SkinText.text = "UNLOCKED!";
                    PlayerPrefs.SetString("2Ball", "unlocked");
                    PlayerPrefs.SetInt("flags", PlayerPrefs.GetInt("flags") - 50);
                }
                else
                {
                    SkinText.text = "Less Flags!";
                }
            }
            else
            {
                PlayerPrefs.SetInt("SelectedBall", 2);
                SkinText.text = "Pink Ball Selected!";
            }
        }

        else if (val == 3)
        {
            GameObject.Find("Ball1").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball2").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball3").GetComponentInChildren<Animator>().enabled = true;
            GameObject.Find("Ball4").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball5").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball6").GetComponentInChildren<Animator>().enabled = false;

            if (PlayerPrefs.GetString("3Ball") != "unlocked")
            {
                if (PlayerPrefs.GetInt("flags") >= 100)
                {
                    PlayerPrefs.SetInt("SelectedBall", 3);
                    SkinText.text = "UNLOCKED!";
                    PlayerPrefs.SetString("3Ball", "unlocked");
                    PlayerPrefs.SetInt("flags", PlayerPrefs.GetInt("flags") - 100);
                }
                else
                {
                    SkinText.text = "Less Flags!";
                }
            }
            else
            {
                PlayerPrefs.SetInt("SelectedBall", 3);
                SkinText.text = "Yellow Ball Selected!";
            }
        }

        else if (val == 4)
        {
            GameObject.Find("Ball1").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball2").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball3").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball4").GetComponentInChildren<Animator>().enabled = true;
            GameObject.Find("Ball5").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball6").GetComponentInChildren<Animator>().enabled = false;

            if (PlayerPrefs.GetString("4Ball") != "unlocked")
            {
                if (PlayerPrefs.GetInt("flags") >= 150)
                {
                    PlayerPrefs.SetInt("SelectedBall", 4);
                    SkinText.text = "UNLOCKED!";
                    PlayerPrefs.SetString("4Ball", "unlocked");
                    PlayerPrefs.SetInt("flags", PlayerPrefs.GetInt("flags") - 150);
                }
                else
                {
                    SkinText.text = "Less Flags!";
                }
            }
            else
            {
                PlayerPrefs.SetInt("SelectedBall", 4);
                SkinText.text = "Green Ball Selected!";
            }
        }

        else if (val == 5)
        {
            GameObject.Find("Ball1").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball2").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball3").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball4").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball5").GetComponentInChildren<Animator>().enabled = true;
            GameObject.Find("Ball6").GetComponentInChildren<Animator>().enabled = false;

            if (PlayerPrefs.GetString("5Ball") != "unlocked")
            {
                if (PlayerPrefs.GetInt("flags") >= 200)
                {
                    PlayerPrefs.SetInt("SelectedBall", 5);
                    SkinText.text = "UNLOCKED!";
                    PlayerPrefs.SetString("5Ball", "unlocked");
                    PlayerPrefs.SetInt("flags", PlayerPrefs.GetInt("flags") - 200);
                }
                else
                {
                    SkinText.text = "Less Flags!";
                }
            }
            else
            {
                PlayerPrefs.SetInt("SelectedBall", 5);
                SkinText.text = "Orange Ball Selected!";
            }
        }

        else if (val == 6)
        {
            GameObject.Find("Ball1").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball2").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball3").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball4").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball5").GetComponentInChildren<Animator>().enabled = false;
            GameObject.Find("Ball6").GetComponentInChildren<Animator>().enabled = true;

            if (PlayerPrefs.GetString("6Ball") != "unlocked")
            {
                if (PlayerPrefs.GetInt("flags") >= 250)
                {
                    PlayerPrefs.SetInt("SelectedBall", 6);
                    SkinText.text = "UNLOCKED!";
                    PlayerPrefs.SetString("6Ball", "unlocked");
                    PlayerPrefs.SetInt("flags", PlayerPrefs.GetInt("flags") - 250);
                }
                else
                {
                    SkinText.text = "Less Flags!";
                }
            }
            else
            {
                PlayerPrefs.SetInt("SelectedBall", 6);
                SkinText.text = "Purple Ball Selected!";
            }
        }
    }
    public void SelectBackground(int val)
    {
        gameObject.GetComponent<AudioSource>().Play();
        // Backgrounds have no flag price or unlock key; only the index in "SelectedBackground" is
        // written, and val 1 stores 1.
        if (val == 1)
        {
            PlayerPrefs.SetInt("SelectedBackground", 1);
        }

        else if (val == 2)
        {
            PlayerPrefs.SetInt("SelectedBackground", 2);

        }

       

        else if (val == 3)
        {
            PlayerPrefs.SetInt("SelectedBackground", 2);
        }

        else if (val == 4)
        {
            PlayerPrefs.SetInt("SelectedBackground", 2);
        }

        else if (val == 5)
        {
            PlayerPrefs.SetInt("SelectedBackground", 2);
        }

        else if (val == 6)
        {
            PlayerPrefs.SetInt("SelectedBackground", 2);
        }
    }
    public void SettingMenu()
    {
        gameObject.GetComponent<AudioSource>().Play();
        // The achievement menu is hidden on every press, whether the settings menu opens or
        // closes.
        GameManager.instance.AchievementMenu.SetActive(false);
        if (OBJ_settingmenu.active == false)
        {
            OBJ_settingmenu.SetActive(true);
            // As in customizeMenu, an interstitial is shown only when the menu opens and only
            // while "AdsRemovel" is not 1.
            if (PlayerPrefs.GetInt("AdsRemovel") != 1)
            {
                AdManager.Instance.ShowInterstial();
            }
        }
        else
        {
            OBJ_settingmenu.SetActive(false);
        }

    }
    /// <summary>
    /// Writes the mode to this object, to GameManager and to both prefs keys; only the int key
    /// "playmodee" is read back by Start on the next load.
    /// </summary>
    public void playmodeSimple()
    {
        gameObject.GetComponent<AudioSource>().Play();
        playmode = 0;
        GameManager.instance.playmode = 0;
        PlayerPrefs.SetString("playmode", "0");
        PlayerPrefs.SetInt("playmodee", 0);
        ring1.SetActive(true);
        ring2.SetActive(false);

    }
    public void playmodeEndless()
    {
        // Endless mode writes the same four places as playmodeSimple, with the value 1.
        GameManager.instance.playmode = 1;
        PlayerPrefs.SetInt("playmodee", 1);
        gameObject.GetComponent<AudioSource>().Play();
        PlayerPrefs.SetString("playmode", "1");
        playmode = 1;
        ring1.SetActive(false);
        ring2.SetActive(true);
    }

    public void StartGame()// startscreen
    {
        gameObject.GetComponent<AudioSource>().Play();
        // Simple mode starts the on-screen timer in addition to unpausing and showing ring1.
        if (playmode == 0)
        {
  
            timerStarted = true;
            OBJ_startscreen.SetActive(false);
            Time.timeScale = 1;
            ring1.SetActive(true);
            ring2.SetActive(false);
        }
        else
        {
            // Endless mode unpauses but never sets timerStarted, so txt_timer is not updated in
            // this mode.
            OBJ_startscreen.SetActive(false);
            Time.timeScale = 1;
            ring1.SetActive(false);
            ring2.SetActive(true);
        }

    }
    public void AddUrl(string url)
    {
        gameObject.GetComponent<AudioSource>().Play();
        // The given string is passed to the platform unchanged.
        Application.OpenURL(url);
    }
    public void sound()
    {
        gameObject.GetComponent<AudioSource>().Play();
        // The test is an exact comparison with 0; any other volume counts as on and is set to 0,
        // and the two buttons are swapped to match.
        if (AudioListener.volume==0)
        {
            AudioListener.volume = 1;
            soundOffBtn.SetActive(false);
            soundOnnBtn.SetActive(true);
        }
        else
        {
            AudioListener.volume = 0;
            soundOnnBtn.SetActive(false);
            soundOffBtn.SetActive(true);
        }

      
    }
    // Leaderboard menu show scores

    public void leaderboardMENU()
    {
        gameObject.GetComponent<AudioSource>().Play();
        // Opening the panel calls FBHOLDER_instance.LeaderBoard each time; closing it makes no
        // call.
        if (OBJ_leaderboard.active)
        {
            OBJ_leaderboard.SetActive(false);
        }
        else
        {
            OBJ_leaderboard.SetActive(true);
            FBHOLDER_instance.LeaderBoard();
        }
    }

    public void DayNight()
    {
        gameObject.GetComponent<AudioSource>().Play();
        // Both branches leave the game paused with Time.timeScale at 0; in this class only
        // StartGame and the countdown in Update set it back to 1.
        Time.timeScale = 0;
        // An inactive DayQuad means day is shown next; otherwise night replaces it, so presses
        // alternate between the two.
        if (!DayQuad.active)
        {
            DayQuad.SetActive(true);
            NightQuad.SetActive(false);
            Time.timeScale = 0;
        }
        else
        {
            DayQuad.SetActive(false);
            NightQuad.SetActive(true);
            Time.timeScale = 0;
        }
      
    }

   public void TreeScroller()
    {
        gameObject.GetComponent<AudioSource>().Play();
        // SkinMenu_ImagesText is used in pairs: 0 and 1 for trees, 2 and 3 for balls, 4 and 5 for
        // backgrounds. The array needs at least six entries, or this throws
        // IndexOutOfRangeException.
        SkinMenu_ImagesText[0].SetActive(true);
        SkinMenu_ImagesText[1].SetActive(true);
        SkinMenu_ImagesText[2].SetActive(false);
        SkinMenu_ImagesText[3].SetActive(false);
        SkinMenu_ImagesText[4].SetActive(false);
        SkinMenu_ImagesText[5].SetActive(false);
        treeScroller.SetActive(true);
        BackgroundScroller.SetActive(false);
        BallsScroller.SetActive(false);

    }
    public void BallScroller()
    {
        gameObject.GetComponent<AudioSource>().Play();
        // Only the ball pair and the balls scroller stay visible; the other two tabs work the same
        // way with their own pair.
        SkinMenu_ImagesText[0].SetActive(false);
        SkinMenu_ImagesText[1].SetActive(false);
        SkinMenu_ImagesText[2].SetActive(true);
        SkinMenu_ImagesText[3].SetActive(true);
        SkinMenu_ImagesText[4].SetActive(false);
        SkinMenu_ImagesText[5].SetActive(false);
        treeScroller.SetActive(false);
        BackgroundScroller.SetActive(false);
        BallsScroller.SetActive(true);
    }
    public void BackgroundScrollerr()
    {
        gameObject.GetComponent<AudioSource>().Play();
        SkinMenu_ImagesText[0].SetActive(false);
        SkinMenu_ImagesText[1].SetActive(false);
        SkinMenu_ImagesText[2].SetActive(false);
        SkinMenu_ImagesText[3].SetActive(false);
        SkinMenu_ImagesText[4].SetActive(true);
        SkinMenu_ImagesText[5].SetActive(true);
        treeScroller.SetActive(false);
        BackgroundScroller.SetActive(true);
        BallsScroller.SetActive(false);

    }

    public void secondChancee()
    {
        // Keeps the sound-score flag across the coming reload; loadscene1 writes it back to 0.
        if (GameManager.instance.soundscore == 1)
        {
            PlayerPrefs.SetInt("soundscore", 1);

        }
        // The score is saved before any ad runs, so it is stored whether or not an ad can be
        // shown; it is written under both "SecondChanceScoree" and "SecondChanceScore".
        PlayerPrefs.SetInt("SecondChanceScoree", GameManager.instance.score);
        gameObject.GetComponent<AudioSource>().Play();
        ShowOptions options = new ShowOptions();

        options.resultCallback = AdCallbackhandlerGAMEOVER;
        // store score//
        PlayerPrefs.SetInt("SecondChanceScore", GameManager.instance.score);
        // With no ad ready, the second-chance offer ends at once: the offer image, the tree pool
        // and GameManager's own object are hidden, and the game-over menu is shown.
        if (Advertisement.IsReady())
        {
            Advertisement.Show(options);
        }
        else
        {
            GameManager.instance.SecondChImg.SetActive(false);
            GameManager.instance.treePool.SetActive(false);
            GameManager.instance.gameObject.SetActive(false);
            GameManager.instance.GameOverMenu.SetActive(true);
            // Endless mode labels the value as time and simple mode as score, but both show
            // GameManager.instance.score.
            if (playmode == 1)
            {
                GameManager.instance.scoretimetxt.text = "Time\n " + GameManager.instance.score;
            }
            if (playmode == 0)
            {
                GameManager.instance.scoretimetxt.text = "Score\n " + GameManager.instance.score;
            }
        }
    }



    public void SecondChanz()
    {



    }
    public void loadscene1()  //  load game after show advertisement
    {

        // Clears the sound-score flag that secondChancee may have set, since this path starts a
        // fresh run.
        PlayerPrefs.SetInt("soundscore", 0);
        
        if (PlayerPrefs.GetInt("AdsRemovel") != 1)
        {
            // "show" counts interstitials between full ads. Starting from 0, calls one to three
            // each show an interstitial and raise it to 1, 2 and 3, and the fourth call shows
            // Advertisement.Show and resets it to 0.
            if (PlayerPrefs.GetInt("show") == 3)
            {
                Advertisement.Show();
                PlayerPrefs.SetInt("show", 0);
            }
            else
            {
                AdManager.Instance.ShowInterstial();
                PlayerPrefs.SetInt("show", PlayerPrefs.GetInt("show") + 1);

            }

        }
        // "false" marks the next load as a fresh run rather than a continued one.
        PlayerPrefs.SetString("secondChance", "false");
        gameObject.GetComponent<AudioSource>().Play();
        SceneManager.LoadScene(0);
    }

    public void loadscene() //  load game without show advertisement
    {
        // Same reload as loadscene1, but with no ad and no change to the sound-score or ad counter
        // keys.
        PlayerPrefs.SetString("secondChance", "false");
        gameObject.GetComponent<AudioSource>().Play();
        SceneManager.LoadScene(0);

    }
    
    void Update()
    {
        

        // The countdown runs only while GameManager's second-chance image is visible.
        if (GameManager.instance.SecondChImg.activeSelf)
        {

            if (currentAmount < 100)
            {
                // Time.timeScale is forced back to 1 on every frame below 100, so the bar fills
                // even if the game was paused when the offer appeared.
                Time.timeScale = 1;
                currentAmount += speed * Time.deltaTime;
                // Example: speed 25 with a 0.02 s frame adds 0.5 to currentAmount, so fillAmount
                // grows by 0.005 per frame.
                LoadingBar.GetComponent<Image>().fillAmount = currentAmount / 100;
            }
            // Once the bar reaches 100 the game pauses and the game-over menu replaces the offer.
            if (currentAmount >= 100)
            {
                Time.timeScale = 0;
                // Hiding the image stops this block on the next frame; currentAmount stays at 100
                // or more, so showing the image again in this scene would close it right away.
                GameManager.instance.SecondChImg.SetActive(false);
                GameManager.instance.GameOverMenu.SetActive(true);
            }
            

        }
        // Runs only in simple mode after StartGame sets timerStarted. The shown value is the play
        // time since Start was pressed, in whole seconds; it stands still while Time.timeScale is 0.
        if (playmode == 0 && timerStarted)
        {
            // Adds scaled time, so the count stops while Time.timeScale is 0.
            timer += Time.deltaTime;
         
            // Mathf.Round sends halves to the even neighbour, so 2.5 seconds shows "2" and 3.5
            // shows "4".
            txt_timer.text = Mathf.Round(timer).ToString();
        }




    }

    //=== ads work
    public void AddTenFlags()
    {
        gameObject.GetComponent<AudioSource>().Play();
        // An ad is attempted only when some network is reported and an ad is ready; otherwise the
        // press does nothing beyond the click sound.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            ShowOptions options = new ShowOptions();

            // The reward is decided in AdCallbackhandler from the result of the ad.
            options.resultCallback = AdCallbackhandler;
            if (Advertisement.IsReady())
            {
                Advertisement.Show(options);
            }
        }
    }

    void AdCallbackhandler(ShowResult result)
    {
        // A finished ad adds 10 flags; both flag labels are then refreshed from the saved value.
        if (result == ShowResult.Finished)
        {
            PlayerPrefs.SetInt("flags", PlayerPrefs.GetInt("flags") + 10);
            GameManager.instance.flagtxt.text = PlayerPrefs.GetInt("flags").ToString();
            GameManager.instance.flagtxt1.text = PlayerPrefs.GetInt("flags").ToString();
            gameObject.GetComponent<AudioSource>().Play();
        }

        if (result == ShowResult.Skipped)
        {
            // A skipped ad still adds 5 flags, for example 40 becomes 45; a failed result adds
            // nothing.
            PlayerPrefs.SetInt("flags", PlayerPrefs.GetInt("flags") + 5);
            GameManager.instance.flagtxt.text = PlayerPrefs.GetInt("flags").ToString();
            GameManager.instance.flagtxt1.text = PlayerPrefs.GetInt("flags").ToString();
            gameObject.GetComponent<AudioSource>().Play();
        }

    }

    //===============     Advertisement video work

    void AdCallbackhandlerGAMEOVER(ShowResult result)
    {
        // Finished and skipped results are handled alike: the score and mode string are stored,
        // "secondChance" is set to "true", and scene 0 is reloaded. A failed result does nothing
        // here.
        if (result == ShowResult.Finished)
        {
            if (playmode == 0)
            {
                // The score is saved again at this point, so the value written just before the
                // reload is the one that persists.
                PlayerPrefs.SetInt("SecondChanceScore", GameManager.instance.score);
                PlayerPrefs.SetString("playmode", "0");
            }
            if (playmode == 1)
            {
                PlayerPrefs.SetInt("SecondChanceScore", GameManager.instance.score);
                PlayerPrefs.SetString("playmode", "1");
            }

            PlayerPrefs.SetString("secondChance", "true");
            // After this reload, only PlayerPrefs and the statics carry state over; Start sets the
            // statics back to 0.
            SceneManager.LoadScene(0);

        }

        if (result == ShowResult.Skipped)
        {
            if (playmode == 0)
            {
                PlayerPrefs.SetInt("SecondChanceScore", GameManager.instance.score);
                PlayerPrefs.SetString("playmode", "0");
            }
            if (playmode == 1)
            {
                PlayerPrefs.SetInt("SecondChanceScore", GameManager.instance.score);
                PlayerPrefs.SetString("playmode", "1");
            }
           
            PlayerPrefs.SetString("secondChance", "true");
            SceneManager.LoadScene(0);

        }

    }
    /// <summary>
    /// These static fields are shared across scene reloads. Start resets direction, BonusCumbo and
    /// ballcolors.
    /// </summary>
    public static int direction;
    public float ballSpeed;
    public GameObject ball;
    public  static int BonusCumbo = 0;
    public Text s1;
    public static Text cumbo_text;
    public static int ballcolors = 0;
}

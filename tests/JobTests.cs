/*
 * Drives each player-facing job of the game and checks what the scene, PlayerPrefs and console
 * show afterwards. Every test starts from the fresh scene 0 that Play builds. Press sends a
 * message and runs one frame, Wait runs sixty frames per second, Drop places a tree on the ball so
 * a collision happens at once, and Ads counts "Advertisement shown" lines.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test for each job in shared/JOBS.md.
public class JobTests : Play
{
    [Fact]
    public void Start_opens_paused_and_StartGame_unpauses_with_the_timer_counting()
    {
        // Time is stopped at first, so the three seconds waited before StartGame never reach the
        // timer; Wait(2) then runs 120 frames and the timer reads "2".
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("StartScreen"));
        Wait(3);
        Press("StartGame");
        Wait(2);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("StartScreen"));
        Assert.Equal("2", Label("Timer").text);
    }

    [Fact]
    public void PlayModes_are_stored_and_restored_on_the_next_load()
    {
        // Endless mode swaps Ring1 for Ring2, and after Reload the choice is read back through
        // both UiManager and GameManager.
        Press("playmodeEndless");
        Assert.True(Shown("Ring2"));
        Assert.False(Shown("Ring1"));
        Reload();
        Assert.Equal(1, Ui.playmode);
        Assert.True(Shown("Ring2"));
        Press("playmodeSimple");
        Reload();
        Assert.Equal(0, Game.playmode);
        Assert.True(Shown("Ring1"));
    }

    [Fact]
    public void Steering_MoveButton_flips_the_ball_sideways()
    {
        Press("StartGame");
        // Without a press the ball drifts left; MoveButton reverses its sideways direction.
        float x = Ball.transform.position.x;
        Wait(1);
        Assert.True(Ball.transform.position.x < x);
        Press("MoveButton");
        x = Ball.transform.position.x;
        Wait(1);
        Assert.True(Ball.transform.position.x > x);
    }

    [Fact]
    public void Trees_spawn_and_count_the_score_and_Finish_destroys_them()
    {
        Press("StartGame");
        Aside();
        // Wait(10.2f) runs 612 frames with the ball out of the way, which is expected to score ten
        // trees and save 10 as the best score.
        Wait(10.2f);
        Assert.Equal("Score: 10", Label("Score").text);
        Assert.Equal(10, PlayerPrefs.GetInt("bestscore"));
        Transform trees = GameObject.Find("TreeCanvas").transform;
        Assert.True(GameObject.Find("TreeCanvas").GetComponentInChildren<TreeMove>().transform.position.y > 10);
        Assert.Equal(9, Engine.Objects.FindAll(o => o.transform.parent == trees).Count);
        Reload();
        Assert.Equal("BestScore: 10", Label("BestScore").text);
    }

    [Fact]
    public void Bonus_green_part_adds_two_to_the_combo_and_grows_for_half_a_second()
    {
        Press("StartGame");
        // Drop(1) puts the green part 1.5 units left of the ball; it grows to scale 4 on contact
        // and is back at 3 after 0.6 seconds, once the combo label is gone.
        GameObject part = Drop(1).GetComponentInChildren<TreeDestroyer>().gameObject;
        Assert.Equal(2, UiManager.BonusCumbo);
        Assert.Equal("+2", Label("Cumbo").text);
        Assert.Equal(4, part.transform.localScale.x);
        Wait(0.6f);
        Assert.False(Shown("Cumbo"));
        Assert.Equal(3, part.transform.localScale.x);
    }

    [Fact]
    public void BallColour_part_recolours_ball_and_trail_and_shows_praise()
    {
        Press("StartGame");
        // The praise sentence hides within 0.6 seconds, and 5.1 seconds after the pick-up ball and
        // trail are back to cyan.
        Drop(2);
        Assert.Equal(Color.yellow, Ball.GetComponent<SpriteRenderer>().color);
        Assert.Equal(Color.yellow, Ball.GetComponent<LineRenderer>().endColor);
        Assert.NotEqual("", Label("Sentence").text);
        Wait(0.6f);
        Assert.False(Shown("Sentence"));
        Wait(4.5f);
        Assert.Equal(Color.cyan, Ball.GetComponent<SpriteRenderer>().color);
        Assert.Equal(Color.cyan, Ball.GetComponent<LineRenderer>().startColor);
    }

    [Fact]
    public void Follow_camera_and_particles_keep_to_the_ball_and_the_mountain_scrolls()
    {
        Press("StartGame");
        // Setting the ball's position directly lets one second show the camera following its
        // height and the particles its x.
        Ball.transform.position = new Vector3(2, -3);
        Wait(1);
        Assert.Equal(-3, GameObject.Find("Main Camera").transform.position.y);
        Assert.Equal(Ball.transform.position.x, GameObject.Find("Particles").transform.position.x);
        Assert.True(GameObject.Find("Mountain").GetComponent<Renderer>().material.mainTextureOffset.y > 0);
    }

    [Fact]
    public void Crash_offers_the_second_chance_then_the_game_over_menu_when_the_bar_is_full()
    {
        Press("StartGame");
        Drop(0);
        // A trunk crash opens the second-chance offer and fills the game-over text before the menu
        // itself shows.
        Assert.True(Game.SecondChImg.activeSelf);
        Assert.Equal("Score\n 0", Game.scoretimetxt.text);
        Wait(4.5f);
        Assert.False(Game.GameOverMenu.activeSelf);
        // After 270 frames the bar is between 0.85 and 0.95 with the menu still hidden; one more
        // second fills it, shows the menu and stops time.
        Assert.InRange(GameObject.Find("LoadingBar").GetComponent<Image>().fillAmount, 0.85f, 0.95f);
        Wait(1);
        Assert.True(Game.GameOverMenu.activeSelf);
        Assert.False(Game.SecondChImg.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // A bar that lands exactly on 100 ends the offer too.
        Reload();
        Ui.speed = 60;
        Press("StartGame");
        Drop(0);
        Wait(2);
        Assert.True(Game.GameOverMenu.activeSelf);
    }

    [Fact]
    public void SecondChance_ad_reloads_the_scene_with_the_score_kept()
    {
        Press("StartGame");
        Aside();
        Wait(3.05f);
        Drop(0);
        // One ad plays for the second chance and the score of three survives the reload; a further
        // second raises it to four.
        Assert.Equal(1, Ads(() => Press("secondChancee")));
        Assert.Equal(3, Game.score);
        Assert.True(Shown("StartScreen"));
        Press("StartGame");
        Aside();
        Wait(1);
        Assert.Equal("Score: 4", Label("Score").text);
    }

    [Fact]
    public void Replay_reloads_scene_zero_with_an_interstitial_from_loadscene1()
    {
        // Each replay method must replace the GameManager instance and return to the start screen,
        // but only loadscene1 shows an ad.
        foreach (string method in new[] { "loadscene1", "loadscene", "RestartGame" })
        {
            GameManager before = Game;
            Press("StartGame");
            Assert.Equal(method == "loadscene1" ? 1 : 0, Ads(() => Press(method)));
            Assert.NotSame(before, Game);
            Assert.True(Shown("StartScreen"));
        }
        Assert.Equal(1, PlayerPrefs.GetInt("show"));
    }

    [Fact]
    public void FreeFlags_finished_ad_grants_ten()
    {
        Press("AddTenFlags");
        Assert.Equal(10, PlayerPrefs.GetInt("flags"));
        Assert.Equal("10", Label("Flags").text);
        Assert.Equal("10", Game.flagtxt1.text);
    }

    [Fact]
    public void Skins_unlock_for_flags_and_the_tabs_switch()
    {
        // 350 flags pay for tree 3 and ball 6 together, leaving 0.
        PlayerPrefs.SetInt("flags", 350);
        Press("customizeMenu");
        Press("SelectTree", 3);
        Assert.Equal("UNLOCKED!", Label("SkinText").text);
        Assert.Equal(3, PlayerPrefs.GetInt("SelectedTree"));
        Press("BallScroller");
        Assert.True(Shown("Ball1") && Shown("BallsText") && !Shown("Tree1") && !Shown("TreesText"));
        Press("SelectBall", 6);
        Assert.Equal(6, PlayerPrefs.GetInt("SelectedBall"));
        Assert.Equal(0, PlayerPrefs.GetInt("flags"));
        Press("BackgroundScrollerr");
        Assert.True(Shown("BackgroundScroller") && Shown("BackgroundsImage") && !Shown("Ball1"));
        Press("SelectBackground", 5);
        // SelectBackground is given 5, yet the stored selection is expected to be 2.
        Assert.Equal(2, PlayerPrefs.GetInt("SelectedBackground"));
        Press("TreeScroller");
        Assert.True(Shown("Tree1") && !Shown("BackgroundScroller"));
    }

    [Fact]
    public void Menus_open_and_close()
    {
        Press("Play");
        Assert.True(Shown("PlayGamesMenu"));
        // The first customizeMenu press opens the menu with one ad; the second closes it without
        // one.
        Assert.Equal(1, Ads(() => Press("customizeMenu")));
        Assert.Equal(0, Ads(() => Press("customizeMenu")));
        Assert.False(Shown("CustomizeMenu"));
        Game.AchievementMenu.SetActive(true);
        // Opening settings shows an ad and hides the achievement menu left open.
        Assert.Equal(1, Ads(() => Press("SettingMenu")));
        Assert.True(Shown("SettingMenu") && !Shown("AchievementMenu"));
        PlayerPrefs.SetInt("bestscore", 7);
        Press("leaderboardMENU");
        Assert.Equal("BestScore: 7", Label("LeaderboardScores").text);
        Press("DayNight");
        Assert.True(Shown("NightQuad") && !Shown("DayQuad"));
        Assert.Equal(0, Time.timeScale);
        Press("sound");
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Shown("SoundOffBtn") && !Shown("SoundOnBtn"));
        Assert.Contains("http://localhost/", Output(() => Press("AddUrl", "http://localhost/")));
    }

    [Fact]
    public void NoAds_purchase_is_refused_by_the_unpaid_store_and_logged()
    {
        // Play sets completePurchases to false, so the purchase fails, is logged and ads stay on.
        Assert.Contains("OnPurchaseFailed", Output(() => Press("BuyNoAds", null, "Purchaser")));
        Assert.Equal(0, PlayerPrefs.GetInt("AdsRemovel"));
        Assert.True(Shown("RemoveAdsBtn"));
    }

    [Fact]
    public void Quit_clears_the_second_chance_flag()
    {
        PlayerPrefs.SetString("secondChance", "true");
        Engine.Quit();
        Assert.Equal("false", PlayerPrefs.GetString("secondChance"));
    }
}

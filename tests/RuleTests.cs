/*
 * Checks the prices, ad rules, reward branches and purchase outcomes that the jobs depend on, each
 * from the fresh scene that Play builds.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using Xunit;

// The rules and branches that the jobs rest on.
public class RuleTests : Play
{
    [Fact]
    public void Skin_prices_charge_the_exact_price_once_and_only_the_pressed_preview_animates()
    {
        // Tree 4 costs 150 flags: 149 is refused with nothing taken, and 150 unlocks it and leaves
        // 0.
        Press("customizeMenu");
        PlayerPrefs.SetInt("flags", 149);
        Press("SelectTree", 4);
        Assert.Equal("Less Flags!", Label("SkinText").text);
        Assert.Equal(149, PlayerPrefs.GetInt("flags"));
        PlayerPrefs.SetInt("flags", 150);
        Press("SelectTree", 4);
        Assert.Equal("UNLOCKED!", Label("SkinText").text);
        Press("SelectTree", 1);
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedTree"));
        // Reselecting an unlocked tree charges nothing, and afterwards only Tree4's preview
        // animator is enabled.
        Press("SelectTree", 4);
        Assert.Equal(" Yellow Tree Selected!", Label("SkinText").text);
        Assert.Equal(4, PlayerPrefs.GetInt("SelectedTree"));
        Assert.Equal(0, PlayerPrefs.GetInt("flags"));
        for (int n = 1; n <= 6; n++)
            Assert.Equal(n == 4, GameObject.Find("Tree" + n).GetComponentInChildren<Animator>().enabled);
        Press("BallScroller");
        PlayerPrefs.SetInt("flags", 49);
        // With 49 flags ball 2 is refused and the balance is left untouched.
        Press("SelectBall", 2);
        Assert.Equal("Less Flags!", Label("SkinText").text);
        Assert.Equal(49, PlayerPrefs.GetInt("flags"));
    }

    [Fact]
    public void Ads_stop_once_removed_and_loadscene1_shows_the_video_every_fourth_time()
    {
        // With no ad ready, the interstitial is passed over but the video is still asked for.
        Advertisement.ready = false;
        // Of five loadscene1 presses with no ad ready, only the fourth shows an ad.
        Assert.Equal(new[] { 0, 0, 0, 1, 0 }, Enumerable.Range(0, 5).Select(_ => Ads(() => Press("loadscene1"))));
        Advertisement.ready = true;
        // Once "AdsRemovel" is 1 the menus still open, but no press shows an ad.
        PlayerPrefs.SetInt("AdsRemovel", 1);
        Assert.Equal(0, Ads(() => Press("customizeMenu")));
        Assert.Equal(0, Ads(() => Press("SettingMenu")));
        Assert.True(Shown("CustomizeMenu") && Shown("SettingMenu"));
        Assert.Equal(0, Ads(() => Press("loadscene1")));
        Assert.Equal(1, PlayerPrefs.GetInt("show"));
    }

    [Fact]
    public void AddTenFlags_grants_five_for_a_skipped_ad_and_nothing_otherwise()
    {
        // A skipped ad grants 5 flags and a failed one none; with no ad ready or no network
        // nothing is shown, so the total stays 5.
        Advertisement.result = ShowResult.Skipped;
        Press("AddTenFlags");
        Assert.Equal("5", Label("Flags").text);
        Advertisement.result = ShowResult.Failed;
        Press("AddTenFlags");
        Advertisement.result = ShowResult.Finished;
        Advertisement.ready = false;
        Assert.Equal(0, Ads(() => Press("AddTenFlags")));
        Advertisement.ready = true;
        Application.internetReachability = NetworkReachability.NotReachable;
        Assert.Equal(0, Ads(() => Press("AddTenFlags")));
        Assert.Equal(5, PlayerPrefs.GetInt("flags"));
    }

    [Fact]
    public void SecondChance_with_no_ad_ready_goes_to_game_over_labelled_by_play_mode()
    {
        // Each play mode ends in the game-over menu, labelled Score or Time by mode, with the
        // value counted one second after the crash.
        foreach ((string mode, string label) in new[] { ("playmodeSimple", "Score\n 1"), ("playmodeEndless", "Time\n 1") })
        {
            Reload();
            Press(mode);
            Press("StartGame");
            Drop(0);
            Aside();
            Wait(1);
            Advertisement.ready = false;
            // With no ad ready, the second chance hides the offer, the tree pool and the
            // GameManager object.
            Press("secondChancee");
            Assert.True(Game.GameOverMenu.activeSelf);
            Assert.False(Game.SecondChImg.activeSelf || Game.treePool.activeSelf || Game.gameObject.activeSelf);
            Assert.Equal(label, Game.scoretimetxt.text);
        }
    }

    [Fact]
    public void Completed_purchase_removes_ads_and_an_unknown_product_grants_nothing()
    {
        // An unknown product id leaves ads on; only the completed BuyNoAds purchase sets
        // "AdsRemovel" and hides the button.
        Purchaser.Instance.ProcessPurchase(new PurchaseEventArgs(new Product("other")));
        Assert.Equal(0, PlayerPrefs.GetInt("AdsRemovel"));
        Assert.True(Shown("RemoveAdsBtn"));
        UnityPurchasing.completePurchases = true;
        Press("BuyNoAds", null, "Purchaser");
        Assert.Equal(1, PlayerPrefs.GetInt("AdsRemovel"));
        Assert.False(Shown("RemoveAdsBtn"));
    }

    [Fact]
    public void Ball_colour_turns_red_on_the_next_pick_up()
    {
        Press("StartGame");
        Drop(2);
        Assert.Equal(Color.yellow, Ball.GetComponent<SpriteRenderer>().color);
        // A second colour pick-up turns ball and trail red instead of yellow.
        Drop(2);
        Assert.Equal(Color.red, Ball.GetComponent<SpriteRenderer>().color);
        Assert.Equal(Color.red, Ball.GetComponent<LineRenderer>().startColor);
    }
}

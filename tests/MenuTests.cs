/*
 * Tests drive the main menu, the mission map, the gun store, the menu soldier and the ads panel
 * through a simulated Unity host. Each test starts from a reset host, loads a scene by index,
 * advances frames, then checks GameObjects, PlayerPrefs and the host's recorded effects. The
 * helpers open, open_store, run and escape wrap the load-then-step and press-then-step sequences
 * that every check depends on. Parallel test runs are turned off for the assembly because all
 * tests act on the same static Host, PlayerPrefs and Time state.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    public MenuTests()
    {
        // Reset comes first so no scene, pref, URL or quit flag leaks in from the previous test.
        Host.Reset();
        Scenes.register();
        // Scenes 1 to 5 get empty builders, so the level and briefing tests can load a mission and
        // check only its name, for example Scene_3.
        for (int i = 1; i <= 5; i++) Host.RegisterScene(i, "Scene_" + i, () => { });
    }

    /// <summary>
    /// Looks up the scene object by name, then its component; used for both manager objects and
    /// named UI elements such as cash, amount and clip.
    /// </summary>
    public static T find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

    /// <summary>
    /// Converts seconds to frames at 60 per second and adds one frame so the wait passes the delay
    /// rather than landing on it: 4.5 s gives 270 + 1 = 271 steps.
    /// </summary>
    internal static void run(float seconds) { Host.Step((int)(seconds * 60f) + 1); }

    static Level_Manager open(int scene)
    {
        // The single Step lets the load take effect before the manager is looked up by name.
        Host.LoadScene(scene);
        Host.Step();
        return find<Level_Manager>("Level_Manager");
    }

    static Gun_Selection open_store(int cash)
    {
        // Cash is written before the load so the store reads it on start, which is why the cash
        // label already shows it.
        PlayerPrefs.SetInt("Total_points1", cash);
        Host.LoadScene(7);
        Host.Step();
        return find<Gun_Selection>("Gun_Selection");
    }

    internal static void escape()
    {
        // Escape is pressed and one frame stepped, so handlers that poll input see the key exactly
        // once.
        Host.PressKey(KeyCode.Escape);
        Host.Step();
    }

    [Fact]
    public void main_menu_exit_dialog_and_buttons()
    {
        // Scene 8 is the main menu; opening it alone should already show the banner ad.
        Level_Manager menu = open(8);
        Assert.True(AdsManager.SharedObject().banner_showing);
        // The first Escape opens the exit dialog, hides the buttons, sets timeScale to 0 and
        // raises both pause flags; the second undoes all four.
        escape();
        Assert.True(menu.exit_dia.activeSelf);
        Assert.False(menu.All_buttons.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(play_pause_Game.hide_crosshair && play_pause_Game.health_paused);
        escape();
        Assert.False(menu.exit_dia.activeSelf);
        Assert.True(menu.All_buttons.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(play_pause_Game.hide_crosshair || play_pause_Game.health_paused);
        menu.share_link();
        menu.more_link();
        // share_link and more_link each open one URL, so the host records two.
        Assert.Equal(2, Host.opened_urls.Count);
        menu.Exit_yes();
        Assert.True(Host.quit);
        // Level_selection plays the click sound at once but loads scene 7 only after another
        // frame, hence the Step before checking loadedLevel.
        menu.Level_selection();
        Assert.Equal("onclick", menu.source_object.GetComponent<AudioSource>().played[0].name);
        Host.Step();
        Assert.Equal(7, Application.loadedLevel);
    }

    [Fact]
    public void Exit_No_closes_the_dialog_and_the_next_Escape_opens_it()
    {
        Level_Manager menu = open(8);
        escape();
        // Exit_No must restore timeScale and leave the toggle state such that the next Escape
        // opens the dialog again instead of closing it.
        menu.Exit_No();
        Assert.False(menu.exit_dia.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        escape();
        Assert.True(menu.exit_dia.activeSelf);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(5)]
    public void level_buttons_load_their_mission(int n)
    {
        Level_Manager menu = open(8);
        // Calls Level_1, Level_2 or Level_5 by reflection, since each button has its own method.
        typeof(Level_Manager).GetMethod("Level_" + n).Invoke(menu, null);
        Host.Step();
        Assert.Equal("Scene_" + n, Application.loadedLevelName);
    }

    static void pick(Level_Manager map, int n)
    {
        // Reflection picks the per-mission handler goto_default_then_level_n, where n ranges from
        // 1 to 5.
        typeof(Level_Manager).GetMethod("goto_default_then_level_" + n).Invoke(map, null);
    }

    [Fact]
    public void mission_briefing_is_typed_and_Next_loads_the_mission()
    {
        Level_Manager map = open(6);
        // Picking mission 1 fills enemies, difficulty, reward and hint at once; the animator,
        // buttons and dialog change only on later frames.
        pick(map, 1);
        Assert.True(map.enemy[0].activeSelf && map.enemy[1].activeSelf);
        Assert.Equal("Easy", map.diff_txt.text);
        Assert.Equal("$ 2500", map.Reward_txt.text);
        Assert.Equal("Use RPG to destroy enemy vehicles.", map.hint_txt.text);
        run(0.1f);
        Assert.Equal(1, map.animator.GetInteger("level_id"));
        Assert.False(map.level_Buttons[7].activeSelf || map.radar_img[1].activeSelf);
        Assert.True(map.next_btn.GetComponent<Button>().enabled);
        // After about 4.6 s in total the briefing dialog is up but the text is still partly typed
        // (1 to 9 characters); 3 s more completes it and the briefing sound has played.
        run(4.5f);
        Assert.True(map.mission_dialog.activeSelf);
        Text typed = map.auto_text.GetComponent<Text>();
        Assert.True(typed.text.Length > 0 && typed.text.Length < 10);
        run(3f);
        Assert.Equal("Clear the main entrance of enemy's base from your helicopter.", typed.text);
        Assert.Contains(map.brief_sound[0], map.source_object.GetComponent<AudioSource>().played);
        map.goto_selected_level();
        Host.Step();
        Assert.Equal("Scene_1", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(2, 1, true)]
    [InlineData(2, 0, false)]
    [InlineData(3, 2, true)]
    [InlineData(4, 2, false)]
    [InlineData(5, 4, true)]
    public void Next_is_enabled_when_the_previous_mission_is_stored(int n, int stored, bool enabled)
    {
        // Next is enabled only when level_(n-1) stores n-1: n = 4 with 2 stored stays disabled,
        // while n = 3 with 2 stored is enabled.
        PlayerPrefs.SetInt("level_" + (n - 1), stored);
        Level_Manager map = open(6);
        pick(map, n);
        run(0.1f);
        Assert.Equal(n, map.animator.GetInteger("level_id"));
        Assert.Equal(enabled, map.next_btn.GetComponent<Button>().enabled);
    }

    [Fact]
    public void flying_back_restores_the_map_then_Escape_leaves_it()
    {
        Level_Manager map = open(6);
        pick(map, 3);
        // 5.5 s lets the mission 3 briefing come up before flying back.
        run(5.5f);
        // Flying back sets level_id 8 and hides the dialog and Main_Cam; after 3.2 s the camera,
        // first button and first radar return and enemy 4 stays hidden.
        map.goto_default_state();
        run(0.1f);
        Assert.Equal(8, map.animator.GetInteger("level_id"));
        Assert.False(map.mission_dialog.activeSelf);
        Assert.False(map.Main_Cam.activeSelf);
        run(3.2f);
        Assert.True(map.Main_Cam.activeSelf && map.level_Buttons[0].activeSelf && map.radar_img[0].activeSelf);
        Assert.False(map.enemy[4].activeSelf);
        pick(map, 4);
        run(5f);
        // Escape during a mission view sets level_id 9 and flies back like goto_default_state; a
        // second Escape on the plain map loads the main menu, scene 8.
        escape();
        run(0.1f);
        Assert.Equal(9, map.animator.GetInteger("level_id"));
        run(3.2f);
        Assert.True(map.Main_Cam.activeSelf);
        escape();
        Assert.Equal(8, Application.loadedLevel);
    }

    [Fact]
    public void sound_pref_switches_the_map_listeners()
    {
        // The sound pref is read when the map loads: 1 disables the Main_Cam listener and 0
        // enables it, so the map is reopened after each change.
        PlayerPrefs.SetInt("sound", 1);
        Level_Manager map = open(6);
        Assert.False(map.Main_Cam.GetComponent<AudioListener>().enabled);
        PlayerPrefs.SetInt("sound", 0);
        map = open(6);
        Assert.True(map.Main_Cam.GetComponent<AudioListener>().enabled);
    }

    [Fact]
    public void store_buys_a_gun_with_enough_cash_and_goes_to_the_map()
    {
        Gun_Selection store = open_store(30000);
        Assert.Equal("$ 30000", find<Text>("cash").text);
        // The second gun costs 27000, and its label uses two spaces after the dollar sign; buying
        // it from 30000 leaves 3000 and stores Gun_1 = 1.
        store.second_gun();
        Assert.Equal("$  27000", find<Text>("amount").text);
        Assert.Equal(0.6f, find<Image>("clip").fillAmount);
        store.purchase_gun();
        Assert.Equal(3000, PlayerPrefs.GetInt("Total_points1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Gun_1"));
        Assert.True(store.next_btn.activeSelf);
        // which_gun loads Level_Selection on the next frame and records the chosen gun index, 1,
        // in the static gun_num.
        store.which_gun();
        Host.Step();
        Assert.Equal("Level_Selection", Application.loadedLevelName);
        Assert.Equal(1, Gun_Selection.gun_num);
    }

    [Theory]
    [InlineData("third_gun", 49000, 2)]
    [InlineData("fourth_gun", 82000, 3)]
    [InlineData("fifth_gun", 122000, 4)]
    [InlineData("sixth_gun", 159000, 5)]
    public void each_gun_costs_its_shown_price(string gun, int price, int n)
    {
        // One dollar short, purchase_gun shows "not enough cash" and keeps the cash; at exactly
        // the price it spends all of it, stores Gun_n = n and clears the message.
        Gun_Selection store = open_store(price - 1);
        typeof(Gun_Selection).GetMethod(gun).Invoke(store, null);
        Assert.Equal("$  " + price, find<Text>("amount").text);
        Assert.True(store.buy_btn.activeSelf);
        Assert.False(store.next_btn.activeSelf);
        store.purchase_gun();
        Assert.Equal("not enough cash", store.cash_txt.text);
        Assert.Equal(price - 1, PlayerPrefs.GetInt("Total_points1"));
        PlayerPrefs.SetInt("Total_points1", price);
        store.purchase_gun();
        Assert.Equal(0, PlayerPrefs.GetInt("Total_points1"));
        Assert.Equal(n, PlayerPrefs.GetInt("Gun_" + n));
        Assert.Equal("", store.cash_txt.text);
    }

    [Fact]
    public void owned_guns_come_unlocked_and_Escape_goes_home()
    {
        // An owned third gun (Gun_3 = 3) removes lock3, keeps lock2 and starts the store with
        // gun_num 3; its fourth_gun button then shows Next instead of Buy.
        PlayerPrefs.SetInt("Gun_3", 3);
        Gun_Selection store = open_store(0);
        Assert.Null(GameObject.Find("lock3"));
        Assert.NotNull(GameObject.Find("lock2"));
        Assert.Equal(3, Gun_Selection.gun_num);
        store.fourth_gun();
        Assert.True(store.next_btn.activeSelf);
        Assert.False(store.buy_btn.activeSelf);
        store.first_gun();
        Assert.True(store.All_guns[0].activeSelf);
        Assert.False(store.All_guns[3].activeSelf);
        escape();
        Assert.Equal(8, Application.loadedLevel);
    }

    [Fact]
    public void menu_soldier_cycles_its_idle_animations()
    {
        GameObject soldier = Scenes.make("soldier");
        soldier.AddComponent<Animation>();
        // The soldier animates itself through the enemy field, set to the same object.
        soldier.AddComponent<Main_menu_soldier_anim>().enemy = soldier;
        // The first frame sets timeScale to 0.55 and starts Idle; Idle_Rifle is playing after 501
        // more frames, and Idle again 400 frames after that.
        Host.Step();
        Assert.Equal(0.55f, Time.timeScale);
        Assert.True(soldier.animation.IsPlaying("Idle"));
        Host.Step(501);
        Assert.True(soldier.animation.IsPlaying("Idle_Rifle"));
        Host.Step(400);
        Assert.False(soldier.animation.IsPlaying("Idle_Rifle"));
        Assert.True(soldier.animation.IsPlaying("Idle"));
    }

    [Fact]
    public void ads_panel_sets_up_the_manager_and_reaches_each_ad()
    {
        // Starting the panel initializes the shared AdsManager with the banner at the top and sets
        // the ad network ids.
        MediationADS ads = Scenes.make<MediationADS>("ads");
        Host.Step();
        AdsManager manager = AdsManager.SharedObject();
        Assert.True(manager.initialized && manager.showBannerAtTop);
        Assert.Equal("YOUR_UNITY_ADS_GAME_ID", manager.UnityAdsId);
        Assert.Equal("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.publisher_id);
        ads.MediationAD();
        ads.InterstitialAD();
        ads.Mediationbanner();
        Assert.True(Heyzap.HeyzapAds.test_suite_shown);
        Assert.Equal(1, Heyzap.HZInterstitialAd.shown);
        Assert.Equal(Heyzap.HZBannerShowOptions.POSITION_TOP, Heyzap.HZBannerAd.showing_at);
        ads.HideMediationbanner();
        Assert.Null(Heyzap.HZBannerAd.showing_at);
        ads.Admobbanner();
        Assert.True(manager.banner_showing);
        ads.HideAdmobbanner();
        Assert.False(manager.banner_showing);
        ads.AdmobInterstital();
        ads.HideAdmobInterstitial();
        ads.ChartboostInterstital();
        ads.LeadboltInterstital();
        ads.HeyzapInterstital();
        ads.unityAd();
        // Only the Chartboost, Leadbolt, Heyzap and Unity requests are recorded, in call order;
        // the AdMob interstitial calls add nothing to this list.
        Assert.Equal(new[] { "chartboost", "leadbolt", "heyzap", "unity" }, manager.interstitials_asked);
    }
}

/*
 * xUnit scenario tests for the helicopter gunner game. Each test loads scenes through Host, drives
 * menu buttons, GUI clicks, the fire and zoom buttons and Escape, and advances time with Host.Step
 * or run. It then checks dialogs, prefs, played clips, scores and the loaded level. run and escape
 * come from MenuTests through the using static directive. xUnit makes a fresh instance per test,
 * so the constructor resets Host and calls Gunship.register before every test.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using HeliGunner;
using static MenuTests;

public class GunshipTests
{
    public GunshipTests()
    {
        Host.Reset();
        Gunship.register();
    }

    static Gunship open(int scene)
    {
        Host.LoadScene(scene);
        Host.Step();
        return Gunship.current;
    }

    static void click(float x, float y)
    {
        // GUI.Button clears Host.click when its rect holds the point, so one click presses at most
        // one button.
        Host.Click(x, y);
        Host.Step();
    }

    static void fire(Gunship g, int shots = 1)
    {
        for (int i = 0; i < shots; i++)
        {
            // Four steps follow each shot. In thirty_rounds_then_reload the muzzle flash is lit
            // one step after a shot and off the next.
            g.gm.Fire_btn();
            Host.Step(4);
        }
    }

    /// <summary>
    /// List.Find gives null when no drawn text starts with the score prefix.
    /// </summary>
    static string score() { return Host.drawn.Find(d => d.StartsWith("Score : ")); }

    static Menu gui_menu()
    {
        Menu menu = Scenes.make<Menu>("Menu");
        menu.mySkin = new GUISkin { customStyles = new[] { new GUIStyle() } };
        menu.MenuAudio = Scenes.make("MenuAudio");
        menu.splash_img = Scenes.make("splash_img", false);
        Host.Step();
        return menu;
    }

    [Fact]
    public void OnGUI_menu_toggles_and_starts_the_mission()
    {
        // These fields are static on Menu, so they are set here rather than left over from another
        // test.
        Menu.checkAdd = 1;
        Menu.isQuit = false;
        Menu menu = gui_menu();
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        // Clicks are points on the stub's 1920 by 1080 screen. (1700, 1000) must turn MusicOn to
        // False, with MenuAudio off one step later, and (1450, 1000) must flip SoundOn each time.
        click(1700f, 1000f);
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Host.Step();
        Assert.False(menu.MenuAudio.activeSelf);
        click(1450f, 1000f);
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        click(1450f, 1000f);
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        // (900, 1000) shows the splash. The level must still be 0 at 7.9 seconds, and Scene_2 must
        // be loaded by 8.1; a second menu must then start a fresh Gunship.
        click(900f, 1000f);
        Assert.True(menu.splash_img.activeSelf);
        run(7.9f);
        Assert.Equal(0, Application.loadedLevel);
        run(0.2f);
        Assert.Equal("Scene_2", Application.loadedLevelName);
        Gunship mission = Gunship.current;
        gui_menu();
        click(900f, 1000f);
        Assert.NotSame(mission, Gunship.current);
    }

    [Fact]
    public void stored_False_stays_and_Escape_toggles_the_quit_prompt()
    {
        Menu.isQuit = false;
        // A stored False for MusicOn must survive building the menu, while SoundOn must default to
        // True.
        PlayerPrefs.SetString("MusicOn", "False");
        Menu menu = gui_menu();
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        Assert.False(menu.MenuAudio.activeSelf);
        click(100f, 1000f);
        Assert.Single(Host.opened_urls);
        // Escape sets Menu.isQuit. (1200, 700) must dismiss the prompt, and after another Escape,
        // (600, 700) must quit.
        escape();
        Assert.True(Menu.isQuit);
        click(1200f, 700f);
        Assert.False(Menu.isQuit);
        escape();
        click(600f, 700f);
        Assert.True(Host.quit);
    }

    [Fact]
    public void button_menu_sound_music_quit_and_play()
    {
        Gunship g = open(0);
        Menu_manager menu = g.menu;
        Assert.True(AdsManager.SharedObject().banner_showing);
        AudioSource sounds = GameObject.Find("sounds").GetComponent<AudioSource>();
        // sound_btn toggles the sounds object's AudioSource together with the sound pref and the
        // button sprite, soundOff then soundOn.
        menu.sound_btn();
        Assert.False(sounds.enabled);
        Assert.Equal("soundOff", PlayerPrefs.GetString("sound"));
        Assert.Equal("soundOff", menu.Sound_btn_image.image.sprite.name);
        menu.sound_btn();
        Assert.True(sounds.enabled);
        Assert.Equal("soundOn", PlayerPrefs.GetString("sound"));
        menu.music_btn();
        Assert.False(g.music.GetComponent<AudioSource>().enabled);
        Assert.Equal("musicOff", PlayerPrefs.GetString("music"));
        // Escape alternates the quit dialog and hides all_btn while it shows. Exit_No closes the
        // dialog and brings all_btn back.
        escape();
        Assert.True(menu.Quit_dia.activeSelf);
        Assert.False(menu.all_btn.activeSelf);
        escape();
        Assert.False(menu.Quit_dia.activeSelf);
        escape();
        menu.Exit_No();
        Assert.True(menu.all_btn.activeSelf);
        escape();
        Assert.True(menu.Quit_dia.activeSelf);
        menu.Exit_yes();
        menu.more_btn();
        Assert.True(Host.quit);
        Assert.Single(Host.opened_urls);
        // The first press must ask for an admob interstitial within four seconds and load level 5
        // within eight. On a freshly opened scene 0, level 5 must follow a single step.
        menu.play_btn();
        Assert.True(menu.splash_img.activeSelf);
        run(4f);
        Assert.Contains("admob", AdsManager.SharedObject().interstitials_asked);
        run(4f);
        Assert.Equal(5, Application.loadedLevel);
        open(0).menu.play_btn();
        Host.Step();
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void stored_prefs_set_sources_and_sprites()
    {
        // Prefs stored before open must already apply when the scene starts, including the sound
        // on the Escape dialog's button.
        PlayerPrefs.SetString("sound", "soundOff");
        PlayerPrefs.SetString("music", "musicOff");
        Gunship g = open(0);
        Assert.False(GameObject.Find("sounds").GetComponent<AudioSource>().enabled);
        Assert.False(g.music.GetComponent<AudioSource>().enabled);
        Assert.Equal("musicOff", g.menu.Music_btn_image.image.sprite.name);
        escape();
        Assert.False(g.menu.dia_btn.GetComponent<AudioSource>().enabled);
    }

    [Fact]
    public void mission_select_briefs_and_plays_mission_1()
    {
        Level_manager select = open(5).select;
        // Within 0.1 seconds, mission 1 must swap to the level camera and heli 1, hide the mission
        // buttons and set level_id to 1. The panel must show by 1.1 seconds and the full brief by
        // 6.1.
        select.Goto_default_then_level1();
        run(0.1f);
        Assert.True(select.LevelCam.activeSelf && select.Helis[0].activeSelf && select.level_number[0].activeSelf);
        Assert.False(select.mainCam.activeSelf || select.levelbtn[0].activeSelf || select.lock_btn.activeSelf);
        Assert.True(select.play_btn.activeSelf && select.back_btn.activeSelf);
        Assert.Equal(1, select.GetComponent<Animator>().GetInteger("level_id"));
        run(1f);
        Assert.True(select.level_desc_panel.activeSelf);
        run(5f);
        Assert.Equal("Kill 10 terrorists from your heli occupying the building right in the middle of the city.", select.auto_text.GetComponent<Text>().text);
        select.Play_btn();
        Host.Step();
        Assert.Equal("GamePlay", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(2, 1, true)]
    [InlineData(2, 3, true)]
    [InlineData(3, 2, true)]
    [InlineData(4, 2, false)]
    public void a_mission_unlocks_when_the_previous_one_is_stored(int n, int accomplished, bool open_to_play)
    {
        PlayerPrefs.SetInt("Mission_Accomplished", accomplished);
        Level_manager select = open(5).select;
        typeof(Level_manager).GetMethod("Goto_default_then_level" + n).Invoke(select, null);
        run(0.1f);
        Assert.Equal(open_to_play, select.play_btn.activeSelf);
        Assert.Equal(!open_to_play, select.lock_btn.activeSelf);
        Assert.True(select.Helis[n - 1].activeSelf);
        select.Play_btn();
        Host.Step();
        Assert.Equal(n, Application.loadedLevel);
    }

    [Fact]
    public void flying_back_reloads_and_Escape_and_level_buttons()
    {
        Gunship g = open(5);
        Level_manager select = g.select;
        select.Goto_default_then_level4();
        // Escape 2.5 seconds into mission 4's brief must play woosh first and set level_id to 8 by
        // 0.1 s. It must hide the panel by 0.3 s, show the main camera, button 4 and its text by 2
        // s, and reload the scene as a new Gunship by 2.2 s.
        run(2.5f);
        escape();
        Assert.Equal("woosh", select.GetComponent<AudioSource>().played[0].name);
        run(0.1f);
        Assert.Equal(8, select.GetComponent<Animator>().GetInteger("level_id"));
        run(0.2f);
        Assert.False(select.level_desc_panel.activeSelf);
        run(1.7f);
        Assert.True(select.mainCam.activeSelf && select.levelbtn[3].activeSelf && select.level_text.activeSelf);
        run(0.2f);
        Assert.NotSame(g, Gunship.current);
        escape();
        Assert.Equal(0, Application.loadedLevel);
        open(5).select.level3_btn();
        Host.Step();
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void sound_and_music_prefs_apply_to_the_select_screen()
    {
        // After sound is set to soundOn, reopening the scene must enable the heli sound again.
        PlayerPrefs.SetString("sound", "soundOff");
        PlayerPrefs.SetString("music", "musicOff");
        Gunship g = open(5);
        Assert.False(g.select.heli_sound[3].GetComponent<AudioSource>().enabled || g.music.GetComponent<AudioSource>().enabled);
        PlayerPrefs.SetString("sound", "soundOn");
        g = open(5);
        Assert.True(g.select.heli_sound[3].GetComponent<AudioSource>().enabled);
    }

    [Fact]
    public void thirty_rounds_then_reload()
    {
        Gunship g = open(1);
        // The counter must drop before any step, and the muzzle flash must last one step.
        g.gm.Fire_btn();
        Assert.Equal("29 / 30", g.gm.Ammo_pack.text);
        Host.Step();
        Assert.True(g.gm.muzzleFlash.enabled);
        Host.Step();
        Assert.False(g.gm.muzzleFlash.enabled);
        Host.Step(2);
        fire(g, 28);
        g.gm.Fire_btn();
        // The thirtieth shot starts the reload. After four steps the counter must read 0 / 30 with
        // zoom hidden, and further shots must leave it there until run(2.5f) restores 30 / 30.
        float reload_at = Time.time;
        Host.Step(4);
        Assert.Equal("0 / 30", g.gm.Ammo_pack.text);
        Assert.False(g.gm.zoom_btn.activeSelf);
        fire(g);
        Assert.Equal("0 / 30", g.gm.Ammo_pack.text);
        run(2.5f);
        Assert.Equal("30 / 30", g.gm.Ammo_pack.text);
        Assert.True(g.gm.zoom_btn.activeSelf);
        while (g.gm.Ammo_pack.text == "30 / 30") fire(g);
        // The loop fires until a shot is taken, and it must stop between the whole-second part of
        // reload_at + 4 and 0.1 s after it. The reload clip counts once, written as count + 1 = 2.
        Assert.InRange(Time.time, (int)(reload_at + 4f), (int)(reload_at + 4f) + 0.1f);
        AudioSource source = g.camera.GetComponent<AudioSource>();
        Assert.Single(source.played.FindAll(c => c.name == "briefing"));
        Assert.Equal(2, source.played.FindAll(c => c.name == "reload").Count + 1);
    }

    [Fact]
    public void the_gun_clicks_empty_after_its_last_reload()
    {
        Gunship g = open(1);
        PlayerPrefs.SetString("SoundOn", "True");
        AudioSource source = g.camera.GetComponent<AudioSource>();
        // The loop runs 91 times, 0 to 90. Only 90 reload clips may play, so the last magazine
        // stays empty, and a further shot plays empty instead of fire.
        for (int reloads = 0; reloads <= 90; reloads++)
        {
            fire(g, 30);
            run(4f);
        }
        Assert.Equal(90, source.played.FindAll(c => c.name == "reload").Count);
        Assert.Equal("0 / 30", g.gm.Ammo_pack.text);
        int fired = source.played.FindAll(c => c.name == "fire").Count;
        fire(g);
        Assert.Equal(fired, source.played.FindAll(c => c.name == "fire").Count);
        Assert.Contains(source.played, c => c.name == "empty");
    }

    [Fact]
    public void soldiers_score_once_and_die()
    {
        Gunship g = open(1);
        // Two hits on Enemy1 must score 10 only once. The soldier must compare equal to null a
        // second later, as destroyed objects do under the stub's Object rules. Body must last past
        // one second but not two, and Enemy2 then adds 20, for 30.
        GameObject soldier = g.target("Enemy1");
        fire(g, 2);
        Assert.Equal("Score : 10", score());
        Assert.True(soldier.animation.IsPlaying("daying"));
        Assert.NotNull(GameObject.Find("fire_effect(Clone)"));
        run(1f);
        Assert.True(soldier == null);
        GameObject body = g.target("Body");
        fire(g);
        Assert.True(body.animation.IsPlaying("Death"));
        run(1f);
        Assert.True(body != null);
        run(1f);
        Assert.True(body == null);
        g.target("Enemy2");
        fire(g);
        Assert.Equal("Score : 30", score());
    }

    [Theory]
    [InlineData(3, "jeep", true)]
    [InlineData(1, "jeep", false)]
    [InlineData(4, "jeep1", true)]
    [InlineData(4, "jeep2", true)]
    public void jeeps_explode_on_the_fifth_hit_in_their_scene(int scene, string tag, bool explodes)
    {
        Gunship g = open(scene);
        // Both jeep slots point at the target so either wreck can be checked. The fifth hit must
        // show the wreck, destroy the jeep and score 10 in scenes 3 and 4, but not in scene 1.
        GameObject jeep = g.gm.jeepmain = g.gm.jeepmain2 = g.target(tag);
        fire(g, 4);
        Assert.False(g.gm.destroyedJeep.activeSelf || g.gm.destroyedJeep2.activeSelf);
        fire(g);
        Assert.Equal(explodes, (tag == "jeep2" ? g.gm.destroyedJeep2 : g.gm.destroyedJeep).activeSelf);
        Assert.Equal(explodes, jeep == null);
        run(1f);
        Assert.Equal(explodes ? "Score : 10" : "Score : 0", score());
    }

    [Fact]
    public void metal_roof_and_ground_effects()
    {
        Gunship g = open(1);
        // Retagging one object changes the surface response. Cooling gives a metal effect and
        // clip, while Roof and DirtAndDust give terrain_effect, whose copy is gone after a second,
        // and no hit scores.
        GameObject cooling = g.target("Cooling");
        fire(g);
        Assert.NotNull(GameObject.Find("metal(Clone)"));
        Assert.Contains(g.camera.GetComponent<AudioSource>().played, c => c.name == "metal");
        cooling.tag = "Roof";
        fire(g);
        Assert.NotNull(GameObject.Find("terrain_effect(Clone)"));
        run(1f);
        Assert.Null(GameObject.Find("terrain_effect(Clone)"));
        cooling.tag = "DirtAndDust";
        fire(g);
        Assert.NotNull(GameObject.Find("terrain_effect(Clone)"));
        Assert.Equal("Score : 0", score());
    }

    [Fact]
    public void scope_zooms_both_cameras_and_slows_the_look()
    {
        Gunship g = open(2);
        // Scope on must set the fields of view to 7 and 1, hide the muzzle, set healthbar_anim to
        // 2, slow the look and stop drawing Target1. Scope off restores 50 and 60, and after the
        // magazine is emptied, Zoom_btn must leave 50.
        g.gm.Zoom_btn();
        Host.Step();
        Assert.Equal(7f, g.camera.GetComponent<Camera>().fieldOfView);
        Assert.Equal(1f, g.gun_cam.GetComponent<Camera>().fieldOfView);
        Assert.True(g.ui.zoomScope.activeSelf);
        Assert.False(g.muzzle.activeSelf);
        Assert.Equal(2, handle_HealthBar.healthbar_anim);
        Assert.Equal(0.15f, g.camera.GetComponent<MouseLock>().sensitivityX);
        Assert.DoesNotContain("Target1", Host.drawn);
        g.gm.Zoom_btn();
        Host.Step();
        Assert.Equal(50f, g.camera.GetComponent<Camera>().fieldOfView);
        Assert.Equal(60f, g.gun_cam.GetComponent<Camera>().fieldOfView);
        Assert.True(g.muzzle.activeSelf);
        Assert.Equal(0.3f, g.camera.GetComponent<MouseLock>().sensitivityY);
        Assert.Equal(1, handle_HealthBar.healthbar_anim);
        fire(g, 30);
        g.gm.Zoom_btn();
        Assert.Equal(50f, g.camera.GetComponent<Camera>().fieldOfView);
    }

    [Theory]
    [InlineData(1, 10, 1)]
    [InlineData(1, 9, 0)]
    [InlineData(2, 14, 2)]
    [InlineData(3, 18, 3)]
    public void mission_completes_past_the_scene_score(int scene, int kills, int stored)
    {
        // The explosion must play in every row, but the mission is stored only with enough kills.
        // At 20 points per Enemy2, scene 1 stores with 10 kills (200) but not with 9 (180).
        // Mission_status must be 1 when stored and 0 otherwise.
        Gunship g = open(scene);
        for (int i = 0; i < kills; i++)
        {
            g.target("Enemy2");
            fire(g);
            run(1f);
        }
        Assert.True(g.gm.explosion.activeSelf && g.gm.explosion.GetComponent<ParticleSystem>().isPlaying);
        run(12f);
        Assert.Equal(stored, PlayerPrefs.GetInt("Mission_Accomplished"));
        Assert.Equal(stored > 0 ? 1 : 0, HeliGunner.Game_UI.mission_status);
    }

    [Fact]
    public void no_health_fails_the_mission_and_the_HUD_goes()
    {
        Gunship g = open(1);
        Assert.Equal("Score : 0", score());
        Assert.Contains("Target1", Host.drawn);
        // One step after the static currentHealth is set to 0, the mission must fail with status
        // 2: time stops, both look scripts are off, and the game pauses with the camera muted. The
        // next step draws no GUI.
        GameManager.currentHealth = 0;
        Host.Step();
        Assert.Equal(2, HeliGunner.Game_UI.mission_status);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(g.player.GetComponent<CameraRotation>().enabled || g.camera.GetComponent<MouseLock>().enabled);
        Assert.True(GameManager.isPause && g.camera.GetComponent<AudioSource>().mute);
        Host.Step();
        Assert.Empty(Host.drawn);
        Assert.True(g.ui.mission_fail_dia.activeSelf);
    }

    [Fact]
    public void pause_and_death_screen_buttons()
    {
        Gunship g = open(3);
        Host.Step();
        Assert.Contains("Target", Host.drawn);
        GameManager.isPause = true;
        // No step follows these clicks, so the GUI.Button inside DrawPauseDialog takes each one:
        // (600, 500) resumes, and (900, 500) loads level 2 on the next step.
        Host.Click(600f, 500f);
        g.gm.DrawPauseDialog();
        Assert.False(GameManager.isPause);
        Host.Click(900f, 500f);
        g.gm.DrawPauseDialog();
        Host.Step();
        Assert.Equal(2, Application.loadedLevel);
        g = Gunship.current;
        Host.Step();
        g.target("Enemy1");
        fire(g);
        // After a 10-point kill, (1100, 500) taken during OnDeath must store bestScore 10 and load
        // level 0 a step later.
        Host.Click(1100f, 500f);
        g.gm.OnDeath();
        Assert.Equal(10, PlayerPrefs.GetInt("bestScore"));
        Assert.False(g.gm.heliAudio.activeSelf);
        Host.Step();
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void gunner_pause_and_resume()
    {
        Gunship g = open(2);
        // A second Escape must reverse each pause effect and hide the banner. Two pauses, one by
        // Escape and one by Pause_btn, must ask for two unity interstitials.
        escape();
        Assert.True(g.ui.pause_dia.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(g.ui.GamePlay.activeSelf || g.music.GetComponent<AudioSource>().enabled || g.camera.GetComponent<AudioSource>().enabled);
        Assert.True(AdsManager.SharedObject().banner_showing);
        Assert.True(HeliGunner.Game_UI.Check_UI);
        escape();
        Assert.False(g.ui.pause_dia.activeSelf || AdsManager.SharedObject().banner_showing);
        Assert.True(g.ui.GamePlay.activeSelf && g.music.GetComponent<AudioSource>().enabled && g.camera.GetComponent<AudioSource>().enabled);
        Assert.Equal(1f, Time.timeScale);
        g.ui.Pause_btn();
        Assert.True(g.ui.pause_dia.activeSelf);
        g.ui.Resume_btn();
        Assert.False(g.ui.pause_dia.activeSelf);
        Assert.Equal(new[] { "unity", "unity" }, AdsManager.SharedObject().interstitials_asked);
    }

    [Fact]
    public void result_dialogs_and_their_buttons()
    {
        Gunship g = open(4);
        HeliGunner.Game_UI.mission_status = 1;
        // The complete dialog must appear after 71 or 72 steps but not within 70, and Escape must
        // not open the pause dialog over it.
        Host.Step(70);
        Assert.False(g.ui.mission_comp_dia.activeSelf);
        Host.Step(2);
        Assert.True(g.ui.mission_comp_dia.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1, Heyzap.HZInterstitialAd.shown);
        escape();
        Assert.False(g.ui.pause_dia.activeSelf);
        g.ui.Next_btn();
        Host.Step();
        Assert.Equal(5, Application.loadedLevel);
        g = open(3);
        g.ui.health_bar.fillAmount = 0f;
        Host.Step(2);
        Assert.True(g.ui.mission_fail_dia.activeSelf);
        Assert.False(g.ui.GamePlay.activeSelf);
        // Restart_btn must reset the static check_health1 to 1 and reload scene 3; Home_btn must
        // then load level 5.
        Attack_on_Player.check_health1 = 0.3f;
        g.ui.Restart_btn();
        Assert.Equal(1f, Attack_on_Player.check_health1);
        Host.Step();
        Assert.NotSame(g, Gunship.current);
        Assert.Equal(3, Application.loadedLevel);
        Gunship.current.ui.Home_btn();
        Host.Step();
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void sound_and_music_prefs_on_the_dialogs()
    {
        PlayerPrefs.SetString("sound", "soundOff");
        PlayerPrefs.SetString("music", "musicOff");
        Gunship g = open(1);
        Assert.False(g.ui.dia_btn[2].GetComponent<AudioSource>().enabled || GameObject.Find("sounds").GetComponent<AudioSource>().enabled);
        Assert.False(g.music.GetComponent<AudioSource>().enabled);
        // Once sound is cleared, a pause and resume must enable the dialog button and camera
        // sources, while music stays off.
        PlayerPrefs.SetString("sound", "");
        g.ui.Pause_btn();
        g.ui.Resume_btn();
        Assert.True(g.ui.dia_btn[2].GetComponent<AudioSource>().enabled && g.camera.GetComponent<AudioSource>().enabled);
        Assert.False(g.music.GetComponent<AudioSource>().enabled);
    }

    [Theory]
    [InlineData(1, 1)]
    [InlineData(2, 2)]
    [InlineData(0, 7)]
    public void health_bar_state_follows_the_animation_flag(int anim, int state)
    {
        handle_HealthBar bar = open(1).bar;
        Animator animator = bar.GetComponent<Animator>();
        // which_state starts at 7. A nonzero flag must zero it at once, and two steps later it
        // must equal the flag for 1 and 2, while 0 leaves it at 7.
        animator.SetInteger("which_state", 7);
        handle_HealthBar.healthbar_anim = anim;
        bar.check_which_animation();
        Assert.Equal(anim == 0 ? 7 : 0, animator.GetInteger("which_state"));
        Host.Step(2);
        Assert.Equal(state, animator.GetInteger("which_state"));
    }

    [Fact]
    public void shake_turns_the_head_bob_on_one_call_in_three()
    {
        Gunship g = open(1);
        int on = 0;
        // Disabled before each of 300 calls, the script must be enabled 70 to 130 times, around
        // the 100 that one in three gives. After that, five steps must move the camera height by
        // at most 0.05.
        for (int i = 0; i < 300; i++)
        {
            g.gm.script.enabled = false;
            g.gm.shake();
            if (g.gm.script.enabled) on++;
        }
        Assert.InRange(on, 70, 130);
        while (!g.gm.script.enabled) g.gm.shake();
        float y = g.camera.transform.position.y;
        Host.Step(5);
        Assert.NotEqual(y, g.camera.transform.position.y);
        Assert.InRange(g.camera.transform.position.y, y - 0.05f, y + 0.05f);
    }
}

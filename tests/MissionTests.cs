/*
 * Exercises the mission scenes through a simulated host: each test resets the host, opens a
 * numbered scene, spawns enemies or props, fires rays with Mission.shoot and advances frames with
 * Host.Step or run. The assertions then read back saved player prefs, UI text and dialogs, static
 * game flags and the time scale. Shared helpers spawn a target and shoot it in the head, build a
 * spot-selection rig, and build an attacking helicopter. Scene-specific tests follow each scene's
 * scripted sequence, from the first kill to the completion dialog, in the order the game expects.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static MenuTests;

public class MissionTests
{
    /// <summary>
    /// Eye height added to an enemy's feet position. A ray at this height hits the head rather than
    /// the body.
    /// </summary>
    static readonly Vector3 head_height = new Vector3(0f, 1.7f, 0f);

    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every test. It clears host
    /// state and registers the mission fixture, so static scores, prefs and flags do not leak
    /// between tests.
    /// </summary>
    public MissionTests()
    {
        Host.Reset();
        Mission.register();
    }

    /// <summary>
    /// Loads the scene and steps one frame so its objects start up before the test reads
    /// Mission.current.
    /// </summary>
    static Mission open(int scene)
    {
        Host.LoadScene(scene);
        Host.Step();
        return Mission.current;
    }

    /// <summary>
    /// Spawns an enemy at distance z straight ahead and steps once before firing. The ray runs from
    /// head height at the origin to head height at the enemy, so it meets the head. The enemy
    /// reference is returned so callers can check it was destroyed.
    /// </summary>
    static Hit_Body_main head_shot(Mission m, float z = 20f)
    {
        Hit_Body_main enemy = m.enemy(new Vector3(0f, 0f, z));
        Host.Step();
        Mission.shoot(head_height, head_height + new Vector3(0f, 0f, z));
        return enemy;
    }

    /// <summary>
    /// Reads a UI Text found by object name through MenuTests.find.
    /// </summary>
    static string text(string name) { return find<Text>(name).text; }

    /// <summary>
    /// Scene 1 shows the score as "1 / 4", so a single head kill counts one toward a target of
    /// four. The 200 points are saved to Total_points1 and also shown as cash.
    /// </summary>
    [Fact]
    public void head_shot_kills_scores_and_pays()
    {
        Mission m = open(1);
        Hit_Body_main enemy = head_shot(m);
        // Unity's overloaded equality makes a destroyed object compare equal to null.
        Assert.True(enemy == null);
        Assert.Equal("Head Shot", text("shot"));
        Assert.Equal(200, PlayerPrefs.GetInt("Total_points1"));
        Assert.Equal("$ 200", m.cash.GetComponent<Text>().text);
        Assert.Equal("1 / 4", m.ui.Game_score.text);
        Assert.Equal(0.75f, m.ui.score_bar.fillAmount);
        Assert.Equal("head_voice", m.ui.GetComponent<AudioSource>().played[0].name);
        Assert.NotNull(GameObject.Find("hit_sound(Clone)"));
    }

    /// <summary>
    /// A chest-height ray hits the body, and the test shows it takes two body hits to kill. Each
    /// body kill adds one to the score and 100 points, against 200 for a head shot.
    /// </summary>
    [Fact]
    public void every_second_body_hit_scores()
    {
        Mission m = open(3);
        Hit_Body_main enemy = m.enemy(new Vector3(0f, 0f, 20f));
        // A second enemy sits behind the first on the same line, and shots that stop at z 20 do
        // not reach it. Only after the first enemy is gone do the longer rays to z 40 kill it,
        // again in two hits.
        Hit_Body_main next = m.enemy(new Vector3(0f, 0f, 40f));
        Host.Step();
        Vector3 chest = new Vector3(0f, 1f, 1f);
        Mission.shoot(chest, chest + new Vector3(0f, 0f, 20f));
        Assert.Equal(0, Game_UI.score);
        Assert.True(enemy != null);
        Mission.shoot(chest, chest + new Vector3(0f, 0f, 20f));
        Assert.Equal(1, Game_UI.score);
        Assert.Equal(100, PlayerPrefs.GetInt("Total_points1"));
        Assert.Equal("1 / 14", m.ui.Game_score.text);
        Assert.True(enemy == null);
        Mission.shoot(chest, chest + new Vector3(0f, 0f, 40f));
        Assert.True(next != null);
        Mission.shoot(chest, chest + new Vector3(0f, 0f, 40f));
        Assert.Equal(200, PlayerPrefs.GetInt("Total_points1"));
        Assert.True(next == null);
    }

    /// <summary>
    /// In scene 2, hitting the object named "gunship" pays 1000 and sets the mission status to 2.
    /// Hitting the "DirtAndDust" ground behind the player pays nothing but clears both alert flags,
    /// which the test sets by hand first.
    /// </summary>
    [Fact]
    public void gunship_pays_and_ground_clears_the_alert()
    {
        Mission m = open(2);
        m.enemy(new Vector3(0f, 0f, 30f), "gunship");
        m.enemy(new Vector3(0f, 0f, -30f), "DirtAndDust");
        Host.Step();
        Mission.shoot(new Vector3(0f, 0.5f, 1f), new Vector3(0f, 0.5f, 30f));
        Assert.Equal(1000, PlayerPrefs.GetInt("Total_points1"));
        Assert.Equal(2, Player_Health.check_mission_status);
        Attack_on_Player.alert = Attack_on_Player.is_run = true;
        Mission.shoot(new Vector3(0f, 0.5f, -1f), new Vector3(0f, 0.5f, -30f));
        Assert.False(Attack_on_Player.alert || Attack_on_Player.is_run);
        Assert.Equal(1000, PlayerPrefs.GetInt("Total_points1"));
    }

    /// <summary>
    /// Each row sets a score directly and redraws. The text shows score over the scene's target,
    /// for example 3 of 10 in scene 2 or 5 of 8 in scene 4, and the bar fill is compared to three
    /// decimal places.
    /// </summary>
    [Theory]
    [InlineData(2, 3, "3 / 10", 0.65f)]
    [InlineData(3, 13, "13 / 14", 0.09f)]
    [InlineData(4, 5, "5 / 8", 0.45f)]
    [InlineData(5, 19, "19 / 20", 0.07f)]
    public void score_text_and_bar_follow_the_scene_target(int scene, int score, string shown, float bar)
    {
        Mission m = open(scene);
        Game_UI.score = score;
        m.ui.Score();
        Assert.Equal(shown, m.ui.Game_score.text);
        Assert.Equal(bar, m.ui.score_bar.fillAmount, 3);
    }

    /// <summary>
    /// Scene 3's target is 14, so a head shot from a score of 13 completes the mission. The total
    /// of 5200 is 200 for the shot plus a reward of 5000, and level_3 is saved with the scene
    /// number.
    /// </summary>
    [Fact]
    public void mission_complete_pays_the_reward_and_shows_the_dialog()
    {
        Mission m = open(3);
        Game_UI.score = 13;
        head_shot(m);
        Assert.Equal(5200, PlayerPrefs.GetInt("Total_points1"));
        Assert.Equal(3, PlayerPrefs.GetInt("level_3"));
        // The completion dialog is not yet up after 129 steps but is after 131. The interstitial
        // ad is shown 30 steps later.
        Host.Step(129);
        Assert.False(m.ui.mission_comp_dia.activeSelf);
        Host.Step(2);
        Assert.True(m.ui.mission_comp_dia.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(m.game_play.activeSelf || m.ui.Radar_btn.activeSelf);
        Assert.True(play_pause_Game.hide_crosshair && play_pause_Game.hide_Radar);
        Assert.Equal(0, Heyzap.HZInterstitialAd.shown);
        Host.Step(30);
        Assert.Equal(1, Heyzap.HZInterstitialAd.shown);
    }

    /// <summary>
    /// Each row starts one kill short of the scene target, so the head shot completes it. The saved
    /// total is the row's reward plus the shot's 200, and level_&lt;scene&gt; stores the scene
    /// number.
    /// </summary>
    [Theory]
    [InlineData(2, 9, 3500)]
    [InlineData(4, 7, 8500)]
    public void each_mission_stores_its_level_and_reward(int scene, int score, int reward)
    {
        Mission m = open(scene);
        Game_UI.score = score;
        // The target is placed at 60 units so that it does not overlap any scripted objects near
        // the player.
        head_shot(m, 60f);
        Assert.Equal(reward + 200, PlayerPrefs.GetInt("Total_points1"));
        Assert.Equal(scene, PlayerPrefs.GetInt("level_" + scene));
        Assert.Equal(2, Player_Health.check_mission_status);
    }

    [Fact]
    public void empty_health_fails_the_mission()
    {
        Mission m = open(4);
        m.health.health.fillAmount = -0.2f;
        Host.Step(2);
        Assert.True(m.ui.mission_failed_dia.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(m.game_play.activeSelf || m.camera.GetComponent<AudioListener>().enabled || GunHanddle.check_infrared);
        Host.Step(25);
        // The AdMob interstitial is requested exactly once within 25 steps of the failure.
        Assert.Single(AdsManager.SharedObject().interstitials_asked, "admob");
        // After the restart, one more step must advance Time.time, which shows the reloaded scene
        // runs with time moving again.
        m.ui.Restart_level();
        Host.Step(2);
        float time = Time.time;
        Host.Step();
        Assert.NotSame(m, Mission.current);
        Assert.True(Time.time > time);
    }

    /// <summary>
    /// The Escape key, sent through MenuTests.escape, toggles the pause dialog. Pausing stops time,
    /// hides the HUD pieces, mutes the listener and shows a banner. Resuming restores all of these,
    /// hides the banner and shows one interstitial.
    /// </summary>
    [Fact]
    public void Escape_pauses_and_resumes_a_mission()
    {
        Mission m = open(3);
        Host.Step();
        escape();
        Assert.True(m.ui.Pause_dia.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(play_pause_Game.hide_crosshair && play_pause_Game.health_paused);
        Assert.False(m.game_play.activeSelf || m.ui.Radar_btn.activeSelf || m.camera.GetComponent<AudioListener>().enabled);
        Assert.True(AdsManager.SharedObject().banner_showing);
        escape();
        Assert.False(m.ui.Pause_dia.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(m.game_play.activeSelf && m.ui.Radar_btn.activeSelf && m.camera.GetComponent<AudioListener>().enabled);
        Assert.False(AdsManager.SharedObject().banner_showing);
        Assert.Equal(1, Heyzap.HZInterstitialAd.shown);
    }

    /// <summary>
    /// DoPause toggles the pause script's own dialog. On the way in it also disables the music
    /// source and plays the "onclick" clip. main_menu then loads scene 8.
    /// </summary>
    [Fact]
    public void pause_script_pauses_resumes_and_goes_to_the_main_menu()
    {
        Mission m = open(2);
        Host.Step();
        m.pause.DoPause();
        Assert.True(m.pause.dialog.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(m.music.GetComponent<AudioSource>().enabled || m.camera.GetComponent<AudioListener>().enabled);
        Assert.Equal("onclick", m.pause.GetComponent<AudioSource>().played[0].name);
        m.pause.DoPause();
        Assert.False(m.pause.dialog.activeSelf || play_pause_Game.hide_crosshair);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(m.game_play.activeSelf && m.ui.Radar_btn.activeSelf && m.camera.GetComponent<AudioListener>().enabled && m.music.GetComponent<AudioSource>().enabled);
        m.pause.main_menu();
        Host.Step();
        Assert.Equal(8, Application.loadedLevel);
    }

    /// <summary>
    /// Resume turns gameplay and the radar back on. A restart reloads the same scene as a new
    /// Mission and resets the score to 0. From scene 4, Next_level loads scene 6, and Home_btn in
    /// scene 5 also ends in scene 6.
    /// </summary>
    [Fact]
    public void dialog_buttons_resume_restart_and_leave()
    {
        Mission m = open(4);
        Host.Step();
        escape();
        m.ui.Resume_level();
        Assert.False(m.ui.Pause_dia.activeSelf);
        Assert.True(m.game_play.activeSelf && m.player.GetComponent<RadarSystem>().enabled);
        Game_UI.score = 2;
        m.ui.Restart_level();
        Host.Step(2);
        Assert.Equal(4, Application.loadedLevel);
        Assert.NotSame(m, Mission.current);
        Assert.Equal(0, Game_UI.score);
        Mission.current.ui.Next_level();
        Host.Step();
        Assert.Equal(6, Application.loadedLevel);
        open(5).ui.Home_btn();
        Host.Step();
        Assert.Equal(6, Application.loadedLevel);
    }

    /// <summary>
    /// Opening the radar map swaps the main camera for the map camera and hides gameplay and the
    /// crosshair. Escape closes the map without opening the pause dialog.
    /// </summary>
    [Fact]
    public void radar_map_swaps_cameras_and_Escape_closes_it()
    {
        Mission m = open(1);
        m.ui.show_RadarMap();
        Assert.True(m.ui.mapCam.activeSelf);
        Assert.False(m.ui.mainCam.activeSelf || m.game_play.activeSelf);
        Assert.True(play_pause_Game.hide_crosshair);
        escape();
        Assert.True(m.ui.mainCam.activeSelf && m.game_play.activeSelf);
        Assert.False(m.ui.mapCam.activeSelf || m.ui.Pause_dia.activeSelf);
        // With Move_RadarMapCam attached, the map camera keeps its own height of 80 but takes the
        // x and z of the followed transform. Vectors are compared through ToString so that float
        // noise below the printed precision does not matter.
        Move_RadarMapCam radar = m.ui.mapCam.AddComponent<Move_RadarMapCam>();
        m.ui.mapCam.SetActive(true);
        m.ui.mapCam.transform.position = new Vector3(0f, 80f, 0f);
        radar.RadarCam = m.player.transform;
        m.player.transform.position = new Vector3(5f, 1f, -7f);
        Host.Step();
        Assert.Equal(new Vector3(5f, 80f, -7f).ToString(), m.ui.mapCam.transform.position.ToString());
    }

    /// <summary>
    /// Zoom set before pausing reads false after resuming. Infrared and the radar are switched off
    /// by the pause and switched back on by the resume.
    /// </summary>
    [Fact]
    public void scope_flags_across_pause_and_resume()
    {
        Mission m = open(5);
        Host.Step();
        m.ui.checkCamZoom();
        Assert.True(FPSInputController.check_zoom);
        GunHanddle.check_infrared = true;
        escape();
        Assert.False(GunHanddle.check_infrared || m.player.GetComponent<RadarSystem>().enabled);
        escape();
        Assert.True(GunHanddle.check_infrared && m.player.GetComponent<RadarSystem>().enabled);
        Assert.False(FPSInputController.check_zoom);
    }

    /// <summary>
    /// Gun_Selection.gun_num chooses which gun slot is active when the scene opens. Scene 1's
    /// target is 4, so a head shot from a score of 3 starts the jeep sequence: fade, an enabled
    /// jeep collider, gun slot 6 after 2 seconds, then a message.
    /// </summary>
    [Fact]
    public void Scene_1_RPG_and_jeep_finale()
    {
        Gun_Selection.gun_num = 2;
        Mission m = open(1);
        Assert.True(m.player.GetComponent<GunHanddle>().guns[2].activeSelf);
        Assert.False(m.player.GetComponent<GunHanddle>().guns[0].activeSelf);
        Game_UI.score = 3;
        head_shot(m);
        Assert.True(m.ui.fade_in.activeSelf);
        Assert.True(m.jeep.GetComponent<BoxCollider>().enabled);
        run(2f);
        Assert.True(m.player.GetComponent<GunHanddle>().guns[6].activeSelf);
        Assert.True(m.ui.pointer.activeSelf);
        run(2.6f);
        Assert.True(m.ui.message_txt.activeSelf);
        Assert.StartsWith("Now you have", m.ui.message_txt.GetComponent<Text>().text);
        // The shot toward z 50 raises the score to 5. The saved total reaches 3200, the head
        // shot's 200 plus 500 and 2500, and the score text is hidden.
        Mission.shoot(new Vector3(0f, 0.5f, 1f), new Vector3(0f, 0.5f, 50f));
        Assert.Equal(5, Game_UI.score);
        Assert.Equal(200 + 500 + 2500, PlayerPrefs.GetInt("Total_points1"));
        Assert.False(m.ui.Game_score.gameObject.activeSelf);
        // The finale then runs in two timed stages. After 61 steps the second camera is up, the
        // selected gun is back in place of slot 6, and level_1 is saved. After 70 more steps the
        // completion dialog appears.
        Host.Step(61);
        Assert.True(m.ui.Cam2.activeSelf);
        Assert.True(m.player.GetComponent<GunHanddle>().guns[2].activeSelf);
        Assert.False(m.player.GetComponent<GunHanddle>().guns[6].activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("level_1"));
        Host.Step(70);
        Assert.True(m.ui.mission_comp_dia.activeSelf);
    }

    /// <summary>
    /// Builds a Select_Spot_to_Shoot rig from fresh objects: six enemies that start inactive, six
    /// crates, two arrows, and a gameplay canvas with alpha 0. The mission's radar button is shared
    /// with the rig. One step lets the component start before the tests select a spot.
    /// </summary>
    static Select_Spot_to_Shoot spots(Mission m)
    {
        Scenes.make("Right_spot");
        Scenes.make("Left_spot");
        Select_Spot_to_Shoot s = Scenes.make<Select_Spot_to_Shoot>("spots");
        s.fadeIn = Scenes.make("fadeIn", false);
        s.fadeOut = Scenes.make("fadeOut", false);
        s.spot1_Player = Scenes.make("spot_player", false);
        s.spot1_blink = Scenes.make("spot1_blink");
        s.spot2_blink = Scenes.make("spot2_blink");
        s.move_Cam = Scenes.make("move_Cam");
        s.Enemies = Scenes.many("spot_enemy", 6, false);
        s.crate_position = Scenes.many("crate", 6);
        s.Gameplay = Scenes.make<CanvasGroup>("Gameplay").gameObject;
        s.Gameplay.GetComponent<CanvasGroup>().alpha = 0f;
        s.jeep = Scenes.make("spot_jeep");
        s.arrows = Scenes.many("arrow", 2);
        s.Radar_btn = m.ui.Radar_btn;
        s.camera = Scenes.make<AudioListener>("spot_camera").gameObject;
        Host.Step();
        return s;
    }

    /// <summary>
    /// Choosing spot 1 fades in, enables the first three enemies and crates but not the rest, and
    /// shows the player on the spot between 37 and 38 steps later. At that point the camera mover
    /// is off, Right_spot is gone and gameplay is fully visible.
    /// </summary>
    [Fact]
    public void Scene_2_right_spot_and_its_helicopter()
    {
        Mission m = open(2);
        Select_Spot_to_Shoot s = spots(m);
        s.select_spot1();
        Assert.True(s.fadeIn.activeSelf);
        Assert.True(s.Enemies[0].activeSelf && s.Enemies[2].activeSelf);
        Assert.False(s.Enemies[3].activeSelf || s.crate_position[3].activeSelf);
        Assert.True(s.crate_position[0].activeSelf);
        Host.Step(37);
        Assert.False(s.spot1_Player.activeSelf);
        Host.Step();
        Assert.True(s.spot1_Player.activeSelf);
        Assert.False(s.move_Cam.activeSelf || GameObject.Find("Right_spot") != null);
        Assert.Equal(1f, s.Gameplay.GetComponent<CanvasGroup>().alpha);
        // With a score of 8, one kill makes 9 in scene 2, whose target is 10. For the right spot
        // that activates helicopter 0 only.
        Game_UI.score = 8;
        head_shot(m);
        Assert.True(m.ui.Heli[0].activeSelf);
        Assert.False(m.ui.Heli[1].activeSelf);
    }

    /// <summary>
    /// Choosing spot 2 puts the player at a fixed position, shows the later crates and enemies,
    /// hides the first ones and the jeep, and brings in helicopter 1 instead.
    /// </summary>
    [Fact]
    public void Scene_2_left_spot_moves_the_player_there()
    {
        Mission m = open(2);
        Select_Spot_to_Shoot s = spots(m);
        s.select_spot2();
        Host.Step(38);
        Assert.True(s.spot1_Player.activeSelf);
        Assert.Equal(new Vector3(-258.61f, 59.85f, 15.8f).ToString(), s.spot1_Player.transform.position.ToString());
        Assert.False(s.crate_position[0].activeSelf || s.jeep.activeSelf);
        Assert.True(s.crate_position[3].activeSelf && s.Enemies[5].activeSelf);
        Assert.False(s.Enemies[0].activeSelf);
        Game_UI.score = 8;
        head_shot(m);
        Assert.True(m.ui.Heli[1].activeSelf);
    }

    /// <summary>
    /// In scene 4 the third kill moves the player to a fixed gunship position and turns off its
    /// controller and radar. It also limits the look angle with minimumY 1 and sets the chain-gun
    /// flag. The helicopters appear after 1 second, and gun slot 6 after 0.6 seconds more.
    /// </summary>
    [Fact]
    public void Scene_4_gunship_phase()
    {
        Mission m = open(4);
        Game_UI.score = 2;
        head_shot(m);
        Assert.Equal(new Vector3(-229.27f, 47.51f, -23.05f).ToString(), m.player.transform.position.ToString());
        Assert.False(m.player.GetComponent<CharacterController>().enabled || m.player.GetComponent<RadarSystem>().enabled);
        Assert.Equal(1f, m.player.GetComponent<FPSController>().minimumY);
        Assert.True(Game_UI.chain_gun_muzzle);
        run(1f);
        Assert.True(m.ui.Heli[0].activeSelf && m.ui.Heli[2].activeSelf);
        run(0.6f);
        Assert.True(m.player.GetComponent<GunHanddle>().guns[6].activeSelf);
    }

    /// <summary>
    /// Builds a helicopter that already has an AudioSource. It has two fire points, its own
    /// transform and one 0.2 to the side, plus two inactive muzzle flashes, and it writes into the
    /// mission's health bar.
    /// </summary>
    static HeliAttackPlayer helicopter(Mission m, float distance)
    {
        HeliAttackPlayer heli = Scenes.make<AudioSource>("attack_heli").gameObject.AddComponent<HeliAttackPlayer>();
        heli.transform.position = new Vector3(0f, 0f, distance);
        heli.player = m.player;
        heli.heli = heli.gameObject;
        heli.bullet = Scenes.make<Rigidbody>("heli_bullet", false).gameObject;
        heli.fire_position = new[] { heli.transform, Scenes.make("fire_position", true).transform };
        heli.fire_position[1].position = new Vector3(0.2f, 0f, distance);
        heli.muzzle = Scenes.many("heli_muzzle", 2, false);
        heli.health_bar = m.health.health;
        heli.health_percentage = Scenes.make<Text>("health_percentage");
        heli.bullet_hit_player = Scenes.clip("hit_player");
        return heli;
    }

    /// <summary>
    /// At 60 units the first burst lands between 0.9 and 1.1 seconds. Each burst takes 0.08 of
    /// health and flashes both muzzles with one sound. Once the helicopter is moved to 120 units,
    /// two more seconds cost nothing.
    /// </summary>
    [Fact]
    public void helicopter_fires_each_second_within_range()
    {
        Mission m = open(4);
        HeliAttackPlayer heli = helicopter(m, 60f);
        run(0.9f);
        Assert.Equal(1f, Player_Health.check_health);
        run(0.2f);
        Assert.Equal(0.92f, Player_Health.check_health, 4);
        Assert.Equal(0.92f, m.health.health.fillAmount, 4);
        Assert.Equal("70%", heli.health_percentage.text);
        Assert.True(heli.muzzle[0].activeSelf && heli.muzzle[1].activeSelf);
        Assert.Single(heli.GetComponent<AudioSource>().played);
        run(1f);
        Assert.Equal(0.84f, Player_Health.check_health, 4);
        heli.transform.position = new Vector3(0f, 0f, 120f);
        run(2f);
        Assert.Equal(0.84f, Player_Health.check_health, 4);
    }

    /// <summary>
    /// Four guarded spots of two gunmen each are set up. Number_of_Enemies.check_bomb counts
    /// cleared spots, so it equals the spot index until both of that spot's gunmen are dead.
    /// </summary>
    [Fact]
    public void Scene_5_a_cleared_spot_lets_its_bomb_be_planted_and_the_fourth_completes()
    {
        Mission m = open(5);
        CanvasGroup bomb_btn = m.ui.bomb_btn.GetComponent<CanvasGroup>();
        Hit_Body_main[][] gunmen = new Hit_Body_main[4][];
        for (int spot = 0; spot < 4; spot++)
        {
            Number_of_Enemies guarded = Scenes.make<Number_of_Enemies>("spot" + spot);
            guarded.bomb_btn = m.ui.bomb_btn;
            gunmen[spot] = new[] { m.enemy(new Vector3(spot * 10f, 0f, 20f)), m.enemy(new Vector3(spot * 10f + 5f, 0f, 20f)) };
            guarded.enemies = new[] { gunmen[spot][0].gameObject, gunmen[spot][1].gameObject };
        }
        Host.Step();
        for (int spot = 0; spot < 4; spot++)
        {
            // The alpha is reset on every pass, so reading 1 afterwards proves that this spot's
            // clearing turned the bomb button on.
            bomb_btn.alpha = 0f;
            foreach (Hit_Body_main gunman in gunmen[spot])
            {
                Assert.Equal(spot, Number_of_Enemies.check_bomb);
                Vector3 head = gunman.transform.position + head_height;
                // Each ray starts 20 units in front of the gunman at head height and ends at his
                // head.
                Mission.shoot(head - new Vector3(0f, 0f, 20f), head);
            }
            Host.Step();
            Assert.Equal(spot + 1, Number_of_Enemies.check_bomb);
            Assert.Equal(1f, bomb_btn.alpha);
            // Planting at the first spot activates bomb_planted[1], and after 5 seconds the button
            // fades back to alpha 0.
            m.ui.which_bomb_planted();
            if (spot == 0)
            {
                Assert.True(m.ui.bomb_planted[1].activeSelf);
                run(5f);
                Assert.Equal(0f, bomb_btn.alpha);
            }
        }
        Assert.True(m.ui.bomb_planted[3].activeSelf && m.ui.bomb_planted[0].activeSelf);
        // Clearing all four spots completes the mission: eight head shots at 200 each plus a
        // reward of 10000 give 11600, which is also shown as cash.
        Assert.Equal(10000 + 8 * 200, PlayerPrefs.GetInt("Total_points1"));
        Assert.Equal("$ 11600", m.cash.GetComponent<Text>().text);
        Assert.Equal(2, Player_Health.check_mission_status);
        Host.Step(131);
        Assert.True(m.ui.mission_comp_dia.activeSelf);
    }

    /// <summary>
    /// Each row gives a scene and enemy name, the z expected after 60 steps to one decimal place,
    /// and whether the walk animation plays. The same name can move yet not walk, as Enemy_2.4 does
    /// in scene 2.
    /// </summary>
    [Theory]
    [InlineData(2, "Enemy_1.1", 2f, true)]
    [InlineData(2, "Enemy_1.4", 3f, true)]
    [InlineData(2, "Enemy_2.7", 1f, true)]
    [InlineData(2, "Enemy_2.4", 2f, false)]
    [InlineData(4, "Enemy", 2f, true)]
    [InlineData(5, "Enemy", 2f, false)]
    public void enemies_advance_by_scene_and_name(int scene, string name, float speed, bool walks)
    {
        open(scene);
        GameObject soldier = Scenes.make(name);
        // The walk clip is made 100 long so that it is still playing when the steps end.
        soldier.AddComponent<Animation>()["Walk_Rifle"].length = 100f;
        soldier.AddComponent<Enemy_Movement>().enemy = soldier;
        Host.Step(60);
        Assert.Equal(speed, soldier.transform.position.z, 1);
        Assert.Equal(walks, soldier.animation.IsPlaying("Walk_Rifle"));
    }
}

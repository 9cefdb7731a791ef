/*
 * Builds the gunship campaign's scenes for the host's scene loader. register ties build indices 0
 * to 5 to three builders. Each builder creates a new Gunship, whose constructor first adds the
 * tagged music and sound objects. The builder then makes the named objects, wires them into that
 * scene's managers and keeps the managers in fields. The lambda stores the result in the static
 * current, so every load replaces it, and the example reaches a scene's managers only through
 * current.
 */
using UnityEngine;
using UnityEngine.UI;
using HeliGunner;
using static Scenes;

// The gunship campaign's scenes as its scripts look them up: the button menu (0), the mission
// select (5) and the gunner missions (1 GamePlay, 2 to 4 Scene_2 to Scene_4).
public class Gunship
{
    /// <summary>
    /// Null until the first of these scenes loads; loading a sniper scene from Scenes leaves it as
    /// it was.
    /// </summary>
    public static Gunship current;
    /// <summary>
    /// Only the fields for the kind of scene built are set and the rest stay null: gm, ui and
    /// player only in a mission, menu only in the button menu, select only in the mission select.
    /// </summary>
    public GameManager gm;
    public HeliGunner.Game_UI ui;
    public handle_HealthBar bar;
    public GameObject camera, player, music, gun_cam, muzzle;
    public Menu_manager menu;
    public Level_manager select;

    public static void register()
    {
        // Index 1 gets GamePlay and index 4 gets Scene_4, since missions is read at i - 1; all
        // four indices share the gunner builder.
        string[] missions = { "GamePlay", "Scene_2", "Scene_3", "Scene_4" };
        for (int i = 1; i <= 4; i++) Host.RegisterScene(i, missions[i - 1], () => current = gunner());
        Host.RegisterScene(0, "MainMenu", () => current = button_menu());
        Host.RegisterScene(5, "Mission_Select", () => current = mission_select());
    }

    /// <summary>
    /// Private, so only the builders below make instances, and since each calls it first, the music
    /// and all_sounds objects exist in every gunship scene.
    /// </summary>
    Gunship()
    {
        music = make<AudioSource>("music", true, "music").gameObject;
        make<AudioSource>("sounds", true, "all_sounds");
    }

    static Gunship button_menu()
    {
        Gunship s = new Gunship();
        Menu_manager menu = s.menu = make<Menu_manager>("Menu_manager");
        menu.splash_img = make("splash_img", false);
        menu.all_btn = make("all_btn");
        menu.soundOn_image = new Sprite { name = "soundOn" };
        menu.soundOff_image = new Sprite { name = "soundOff" };
        menu.musicOn_image = new Sprite { name = "musicOn" };
        menu.musicOff_image = new Sprite { name = "musicOff" };
        // The Button sits on the Image's own object, so the Button's image property, which looks
        // up an Image on that object, finds it.
        menu.Sound_btn_image = make<Image>("Sound_btn").gameObject.AddComponent<Button>();
        menu.Music_btn_image = make<Image>("Music_btn").gameObject.AddComponent<Button>();
        menu.Quit_dia = make("Quit_dia", false);
        menu.dia_btn = make<AudioSource>("quit_btn").gameObject;
        return s;
    }

    static Gunship mission_select()
    {
        Gunship s = new Gunship();
        GameObject go = make<Animator>("Level_manager").gameObject;
        go.AddComponent<AudioSource>();
        Level_manager select = s.select = go.AddComponent<Level_manager>();
        select.mainCam = make("mainCam");
        select.LevelCam = make("LevelCam", false);
        select.levelbtn = many("levelbtn", 4);
        select.back_btn = make("back_btn", false);
        select.Helis = many("heli", 4, false);
        select.woosh_sound = clip("woosh");
        select.heli_sound = new GameObject[4];
        for (int i = 0; i < 4; i++) select.heli_sound[i] = make<AudioSource>("heli_sound" + i).gameObject;
        select.level_desc_panel = make("level_desc_panel", false);
        select.auto_text = make("auto_text", false);
        mission_Text_typing typing = select.auto_text.AddComponent<mission_Text_typing>();
        typing.editor = select.auto_text.AddComponent<Text>();
        // The typing component sits on auto_text with its own Text, whose text report_gunship
        // prints as the briefing.
        typing.source_object = go;
        select.level_text = make("level_text");
        select.level_number = many("level_number", 4, false);
        select.play_btn = make("play_btn", false);
        select.lock_btn = make("lock_btn", false);
        return s;
    }

    static Gunship gunner()
    {
        Gunship s = new Gunship();
        s.bar = make<Animator>("health_anim", true, "Health").gameObject.AddComponent<handle_HealthBar>();
        s.gun_cam = make<Camera>("gun_cam", true, "gunCam").gameObject;
        s.muzzle = make("muzzle", true, "muzzle");
        s.player = make("player");
        s.player.AddComponent<CameraRotation>();
        // Only the GamePlay mission gets this object, whose ZombiesAI sets the static isRocketFire
        // to true on each frame it runs.
        if (Application.loadedLevelName == "GamePlay") make<ZombiesAI>("enemy");

        HeliGunner.Game_UI ui = s.ui = make<HeliGunner.Game_UI>("UI_manager");
        ui.mission_comp_dia = make("mission_comp_dia", false);
        ui.mission_fail_dia = make("mission_fail_dia", false);
        ui.pause_dia = make("pause_dia", false);
        ui.player = s.player;
        ui.health_bar = make<Image>("health_bar");
        ui.GamePlay = make("GamePlay");
        ui.zoomScope = make("Zoom_Scope", false);
        ui.dia_btn = new GameObject[3];
        for (int i = 0; i < 3; i++) ui.dia_btn[i] = make<AudioSource>("dia_btn" + i).gameObject;

        // Tagged MainCamera so Camera.main returns it; gun_cam above carries the gunCam tag and is
        // not found that way.
        s.camera = make<Camera>("camera", true, "MainCamera").gameObject;
        s.camera.AddComponent<MouseLock>();
        s.camera.AddComponent<AudioSource>();
        GameManager gm = s.gm = s.camera.AddComponent<GameManager>();
        gm.player = s.player;
        // gm is handed the same dialog, scope and GamePlay objects that ui made, so both managers
        // act on one set of objects.
        gm.Pause_dia = ui.pause_dia;
        gm.missionComp_dia = ui.mission_comp_dia;
        gm.missionFail_dia = ui.mission_fail_dia;
        gm.Zoom_Scope = ui.zoomScope;
        gm.Gameplay = ui.GamePlay;
        gm.zoom_btn = make("zoom_btn");
        gm.Ammo_pack = make<Text>("Ammo_pack");
        // Set before the first Step; report_gunship prints this text after each shot.
        gm.Ammo_pack.text = "30 / 30";
        gm.GunMachine = make<Animation>("GunMachine").gameObject;
        // The indexer makes each state on first use. At 0.05 s with 1/60 s frames, a Fire or
        // Reload counts as playing for about three frames, fewer than the four the example steps
        // between shots.
        gm.GunMachine.animation["Fire"].length = 0.05f;
        gm.GunMachine.animation["Reload"].length = 0.05f;
        gm.muzzleFlash = make<Renderer>("muzzleFlash");
        gm.guiSkin = new GUISkin { customStyles = new[] { new GUIStyle(), new GUIStyle(), new GUIStyle() } };
        gm.heliAudio = make("heliAudio");
        gm.explosion = make<ParticleSystem>("explosion", false).gameObject;
        gm.script = s.camera.AddComponent<Headbobber>();
        // Disabled at once, so the host's frame loop neither starts nor updates the head bob until
        // it is enabled.
        gm.script.enabled = false;
        gm.prefebFireEffect = make("fire_effect");
        gm.prefebTerrain = make("terrain_effect");
        gm.metal = make("metal");
        gm.Explosion_effect = make("explosion_effect");
        gm.destroyedJeep = make("destroyedJeep", false);
        gm.destroyedJeep2 = make("destroyedJeep2", false);
        gm.FireSound = clip("fire");
        gm.ReloadSound = clip("reload");
        gm.playerBurstSound = clip("empty");
        gm.briefing_sound = clip("briefing");
        gm.metalSound = clip("metal");
        gm.explosion_sound = clip("explosion");
        return s;
    }

    // A target in front of the gunner camera, carrying the tag the gunner's hit test reads.
    public GameObject target(string tag)
    {
        GameObject t = make(tag);
        t.tag = tag;
        t.transform.position = new Vector3(0f, 0f, 20f);
        // Gives the target a 2 by 2 by 2 collider centred 20 units along z.
        t.AddComponent<BoxCollider>().size = new Vector3(2f, 2f, 2f);
        t.AddComponent<Animation>();
        return t;
    }
}

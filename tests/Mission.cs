/*
 * Builds the in-game scene for missions 1 to 5 in the simulated host and keeps it in the static
 * current, so tests can reach its objects directly. register binds indices 1 to 5 to a builder
 * that creates a fresh Mission, and 6 and 8 to empty builders. The constructor creates objects
 * under the names and tags the gameplay scripts look up, then points Game_UI, Player_Health and
 * play_pause_Game at the same dialogs, radar button and zoom scope so they act on shared objects.
 * enemy adds targets whose hit handler reports to the UI's shot text, score and sound source, and
 * shoot spawns a bullet aimed at a point and steps one frame.
 */
using UnityEngine;
using UnityEngine.UI;
using static Scenes;

// A sniper mission scene (Scene_1 to Scene_5) as Game_UI, Hit_Body_main, Player_Health and
// play_pause_Game look it up.
public class Mission
{
    /// <summary>
    /// Replaced each time a mission scene loads, so it always refers to the most recently built
    /// scene.
    /// </summary>
    public static Mission current;
    public Game_UI ui;
    public Player_Health health;
    public play_pause_Game pause;
    public GameObject player, game_play, cash, camera, music;
    public Hit_Body_main jeep;

    public static void register()
    {
        // Every load of a mission index builds a new Mission, so nothing built for one load is
        // kept through current after the next.
        for (int i = 1; i <= 5; i++) Host.RegisterScene(i, "Scene_" + i, () => current = new Mission());
        Host.RegisterScene(6, "Level_Selection", () => { });
        Host.RegisterScene(8, "Main_Menu_Scene", () => { });
    }

    Mission()
    {
        game_play = make("Game_play");
        cash = make<Text>("cash", true, "cash").gameObject;
        cash.AddComponent<Animator>();
        make("Joystick");
        make("Zoom");
        camera = make<AudioListener>("FPSCamera", true, "Cams").gameObject;
        music = make<AudioSource>("music", true, "gameplay_sound").gameObject;
        player = make("player", true, "Player");
        player.AddComponent<BoxCollider>().size = new Vector3(1f, 2f, 1f);
        // The player's gun handler gets seven gun objects.
        player.AddComponent<GunHanddle>().guns = many("gun", 7);
        player.AddComponent<RadarSystem>();
        player.AddComponent<FPSInputController>();
        player.AddComponent<FPSController>();
        player.AddComponent<CharacterController>();

        ui = make<AudioSource>("UI_manager").gameObject.AddComponent<Game_UI>();
        ui.player = player;
        ui.mission_failed_dia = make("mission_failed_dia", false);
        ui.mission_comp_dia = make("mission_comp_dia", false);
        ui.Game_score = make<Text>("Game_score");
        ui.score_bar = make<Image>("score_bar");
        ui.fade_in = make("fade_in", false);
        ui.fade_out = make("fade_out", false);
        ui.Cam1 = make("Cam1");
        ui.Cam2 = make("Cam2", false);
        ui.Heli = many("heli", 3, false);
        ui.Pause_dia = make("Pause_dia", false);
        ui.bomb_planted = many("bomb", 4, false);
        ui.bomb_btn = make<CanvasGroup>("bomb_btn").gameObject;
        ui.action_cam = make("action_cam");
        ui.mainCam = make("mainCam");
        ui.mapCam = make("mapCam", false);
        ui.infrared_img = make("infrared_img");
        ui.zoomScope = make("zoomScope", false);
        ui.zoomSlider = make("zoomSlider");
        ui.message_txt = make("message_txt", false);
        // The typing component writes into a Text on the message object itself and plays its
        // sounds through the UI manager's object.
        mission_Text_typing typing = ui.message_txt.AddComponent<mission_Text_typing>();
        typing.editor = ui.message_txt.AddComponent<Text>();
        typing.source_object = ui.gameObject;
        ui.message_txt1 = make("message_txt1", false);
        ui.shot = make<Text>("shot").gameObject;
        ui.shot.AddComponent<Animator>();
        ui.Radar_btn = make("Radar_btn");
        ui.pointer = make("pointer", false);
        ui.onclick_sound = clip("onclick");
        // The array order sets the indices: alert 0, complete 1, alert2 2, briefing 3.
        ui.voice = new[] { clip("alert"), clip("complete"), clip("alert2"), clip("briefing") };
        jeep = enemy(new Vector3(0f, 0f, 50f), "jeep");
        // The jeep starts with its box collider disabled, and it is the only entry in the UI's
        // Jeeps list.
        jeep.GetComponent<BoxCollider>().enabled = false;
        ui.Jeeps = new[] { jeep.gameObject };

        // Player_Health is given the same completion dialog, action camera, radar button and zoom
        // scope as the UI, so both scripts change the same objects.
        health = make<Player_Health>("Player_Health");
        health.health = make<Image>("health_bar");
        health.mission_status = make<Text>("mission_status");
        health.mission_comp_dia = ui.mission_comp_dia;
        health.action_cam = ui.action_cam;
        health.Radar_btn = ui.Radar_btn;
        health.Zoomscope = ui.zoomScope;
        health.Game_play = game_play;

        // The pause script sits on an object with an AudioSource, which gives its click sound a
        // source.
        pause = make<AudioSource>("play_pause").gameObject.AddComponent<play_pause_Game>();
        pause.dialog = make("pause_dialog", false);
        pause.Radar_btn = ui.Radar_btn;
        pause.ZoomScope = ui.zoomScope;
        pause.player = player;
        pause.onclick_sound = clip("onclick");
    }

    // An enemy root carrying Enemy_Status and the hit handler, with a head and a body collider, or
    // a single collider with the given tag.
    public Hit_Body_main enemy(Vector3 at, string tag = null)
    {
        // The object is named after the tag, or "enemy" when no tag is given.
        GameObject root = make(tag ?? "enemy");
        root.transform.position = at;
        root.AddComponent<Enemy_Status>();
        Hit_Body_main hiter = root.AddComponent<Hit_Body_main>();
        hiter.shot = ui.shot.GetComponent<Text>();
        hiter.test_shot = ui.shot.GetComponent<Animator>();
        hiter.Game_score = ui.Game_score.gameObject;
        hiter.source_object = ui.gameObject;
        hiter.hitVoice_head = clip("head_voice");
        hiter.Sounds = make("hit_sound");
        // A tagged target gets one 3 x 2 x 5 box on the root and returns before the head and body
        // parts are added.
        if (tag != null)
        {
            root.tag = tag;
            root.AddComponent<BoxCollider>().size = new Vector3(3f, 2f, 5f);
            return hiter;
        }
        // Untagged targets get two tagged children: the head box spans heights 1.55 to 1.85 and
        // the body box 0.6 to 1.4, so a shot aimed 1.7 above the root hits Head and one at 1.0
        // hits Body.
        foreach (string part in new[] { "Head", "Body" })
        {
            GameObject c = make(part);
            c.tag = part;
            c.transform.parent = root.transform;
            c.transform.localPosition = new Vector3(0f, part == "Head" ? 1.7f : 1f, 0f);
            c.AddComponent<BoxCollider>().size = new Vector3(0.5f, part == "Head" ? 0.3f : 0.8f, 0.5f);
        }
        return hiter;
    }

    public static void shoot(Vector3 from, Vector3 at)
    {
        GameObject bullet = make("bullet");
        bullet.transform.position = from;
        // Turns the bullet so its forward axis points at the target; from the origin to (0, 0, 50)
        // this is the identity rotation.
        bullet.transform.rotation = Quaternion.FromToRotation(Vector3.forward, at - from);
        bullet.AddComponent<AS_Bullet>();
        // One step lets the new bullet run its first frame before the caller checks the result.
        Host.Step();
    }
}

// The engine's part for the sniper campaign's menus: each scene built as the scripts look it up.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Also serves Gunship through a static using: both campaigns build their objects with make, many
/// and clip.
/// </summary>
public static class Scenes
{
    public static void register()
    {
        // Build indices 8 down to 6, which Program loads by number.
        Host.RegisterScene(8, "Main_Menu_Scene", main_menu);
        Host.RegisterScene(7, "Game_Store_Scene", store);
        Host.RegisterScene(6, "Level_Selection", mission_map);
    }

    public static GameObject make(string name, bool active = true, string tag = "Untagged")
    {
        GameObject go = new GameObject(name) { tag = tag };
        // The host's frame loop skips behaviours on an inactive object, so they neither start nor
        // update until the object is activated.
        go.SetActive(active);
        return go;
    }

    public static T make<T>(string name, bool active = true, string tag = "Untagged") where T : Component, new()
    {
        // Returns the component, not the object; callers use .gameObject to get the object back.
        return make(name, active, tag).AddComponent<T>();
    }

    public static GameObject[] many(string name, int count, bool active = true)
    {
        GameObject[] all = new GameObject[count];
        // Names run from name0 to name(count - 1), so many("gun", 6) gives gun0 to gun5.
        for (int i = 0; i < count; i++) all[i] = make(name + i, active);
        return all;
    }

    public static AudioClip clip(string name) { return new AudioClip { name = name }; }

    /// <summary>
    /// Every sniper scene starts with this object; its Animator and AudioSource are added before
    /// Level_Manager, and the menu sound gets an object of its own.
    /// </summary>
    static Level_Manager level_manager()
    {
        GameObject go = make("Level_Manager");
        go.AddComponent<Animator>();
        go.AddComponent<AudioSource>();
        Level_Manager manager = go.AddComponent<Level_Manager>();
        manager.source_object = make<AudioSource>("menu_sound").gameObject;
        manager.onclick_sound = clip("onclick");
        manager.woosh_sound = clip("woosh");
        return manager;
    }

    static void main_menu()
    {
        Level_Manager manager = level_manager();
        manager.exit_dia = make("exit_dia", false);
        manager.All_buttons = make("All_buttons");
    }

    static void store()
    {
        level_manager();
        make<AudioListener>("Main Camera", true, "Cams");
        Gun_Selection store = make<AudioSource>("Gun_Selection").gameObject.AddComponent<Gun_Selection>();
        store.All_guns = many("gun", 6);
        store.guns_anim = new Animator[6];
        // guns_anim[i] is the Animator on All_guns[i], so the two arrays line up index by index.
        for (int i = 0; i < 6; i++) store.guns_anim[i] = store.All_guns[i].AddComponent<Animator>();
        store.muzzle_flash = many("muzzle_flash", 6);
        store.buy_btn = make("buy_btn");
        store.next_btn = make("next_btn");
        store.cash_txt = make<Text>("cash_txt");
        store.onclick_sound = clip("onclick");
        make<Text>("cash", true, "cash");
        make<Text>("amount", true, "amount");
        // lock1 to lock5, each tagged with its own name, like the cash, amount and stat objects
        // around it.
        for (int i = 1; i <= 5; i++) make("lock" + i, true, "lock" + i);
        make<Image>("clip", true, "clip");
        make<Image>("Rtime", true, "Rtime");
        make<Image>("fire_rate", true, "fire_rate");
    }

    static void mission_map()
    {
        Level_Manager manager = level_manager();
        manager.Main_Cam = make<AudioListener>("Main_Cam", true, "Cams").gameObject;
        // Main_Cam and camera are the same object.
        manager.camera = manager.Main_Cam;
        manager.level_Buttons = many("level_button", 8);
        manager.radar_img = many("radar_img", 2);
        manager.mission_dialog = make("mission_dialog", false);
        manager.auto_text = make("auto_text", false);
        mission_Text_typing typing = manager.auto_text.AddComponent<mission_Text_typing>();
        typing.editor = manager.auto_text.AddComponent<Text>();
        // The typing component plays through the menu_sound object made in level_manager.
        typing.source_object = manager.source_object;
        typing.techno_type = clip("techno_type");
        manager.next_btn = make<Button>("next_btn").gameObject;
        manager.mission_desc = make<Text>("mission_desc");
        manager.hint_txt = make<Text>("hint_txt");
        manager.diff_txt = make<Text>("diff_txt");
        manager.Reward_txt = make<Text>("Reward_txt");
        // enemy0 to enemy8, all made inactive.
        manager.enemy = many("enemy", 9, false);
        manager.brief_sound = new AudioClip[5];
        // brief_sound[0] holds briefing1 and brief_sound[4] holds briefing5.
        for (int i = 0; i < 5; i++) manager.brief_sound[i] = clip("briefing" + (i + 1));
        manager.audio = make("audio", false);
    }
}

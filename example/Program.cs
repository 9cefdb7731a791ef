// Plays the engine's part for the sniper campaign's main menu, gun store and mission map,
// and prints what each input changed. The first argument is the cash the player has, or "gunship"
// to play the gunship campaign's menu, mission select and first mission instead.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// A gun counts as owned when Gun_i holds i itself, so Gun_3 is listed only when its stored
    /// value is 3.
    /// </summary>
    static void report(string input)
    {
        // The main menu builds exit_dia inactive, and a null result here on scene 8 is printed as
        // closed.
        GameObject exit_dia = GameObject.Find("exit_dia");
        string owned = "";
        for (int i = 1; i <= 5; i++) if (PlayerPrefs.GetInt("Gun_" + i) == i) owned += " Gun_" + i;
        Console.WriteLine(input + ": scene " + Application.loadedLevelName + " (" + Application.loadedLevel + ")"
            + (exit_dia != null ? ", exit dialog open, time scale " + Time.timeScale : Application.loadedLevel == 8 ? ", exit dialog closed" : "")
            + ", cash " + PlayerPrefs.GetInt("Total_points1") + ", owned guns:" + (owned == "" ? " none" : owned));
    }

    /// <summary>
    /// Each part prints only when its field is set, so the mission select shows Play and the
    /// briefing, and a mission shows the ammo and the Score line drawn by OnGUI in the last frame.
    /// </summary>
    static void report_gunship(string input)
    {
        Gunship g = Gunship.current;
        Console.WriteLine(input + ": scene " + Application.loadedLevelName + " (" + Application.loadedLevel + ")"
            + (g.select != null ? ", Play " + (g.select.play_btn.activeSelf ? "shown" : "hidden") + ", briefing \"" + g.select.auto_text.GetComponent<Text>().text + "\"" : "")
            + (g.gm != null ? ", ammo " + g.gm.Ammo_pack.text + ", " + Host.drawn.Find(d => d.StartsWith("Score : ")) : "")
            + ", mission status " + HeliGunner.Game_UI.mission_status);
    }

    static void gunship()
    {
        Gunship.register();
        Host.LoadScene(0);
        Host.Step();
        report_gunship("start");

        Gunship.current.menu.play_btn();
        // 481 frames, just over 8 seconds of game time at 1/60 s a frame and time scale 1.
        Host.Step(8 * 60 + 1);
        report_gunship("Play");

        Gunship.current.select.Goto_default_then_level1();
        // 360 frames, 6 seconds at time scale 1.
        Host.Step(6 * 60);
        report_gunship("mission 1");

        Gunship.current.select.Play_btn();
        Host.Step(2);
        report_gunship("Play_btn");

        Gunship.current.target("Enemy1");
        // Three shots four frames apart, longer than the 0.05 s Fire and Reload lengths set in
        // Gunship.gunner.
        for (int shot = 0; shot < 3; shot++)
        {
            Gunship.current.gm.Fire_btn();
            Host.Step(4);
            report_gunship("Fire_btn");
        }
    }

    public static void Main(string[] args)
    {
        // Resetting first clears the scenes, PlayerPrefs, time and ad state, so each run starts
        // the same.
        Host.Reset();
        if (args.Length > 0 && args[0] == "gunship")
        {
            gunship();
            return;
        }
        Scenes.register();
        // Any first argument other than gunship must be an integer, or int.Parse throws.
        PlayerPrefs.SetInt("Total_points1", args.Length > 0 ? int.Parse(args[0]) : 30000);
        Host.LoadScene(8);
        Host.Step();
        report("start");

        // A pressed key lasts one Step, so the second Escape is a separate press.
        Host.PressKey(KeyCode.Escape);
        Host.Step();
        report("Escape");
        Host.PressKey(KeyCode.Escape);
        Host.Step();
        report("Escape again");

        GameObject.Find("Level_Manager").GetComponent<Level_Manager>().Level_selection();
        Host.Step(2);
        report("Level_selection");

        Gun_Selection store = GameObject.Find("Gun_Selection").GetComponent<Gun_Selection>();
        store.second_gun();
        Console.WriteLine("second gun: price " + GameObject.Find("amount").GetComponent<Text>().text.Trim() + ", " + (store.buy_btn.activeSelf ? "Buy shown" : "Buy hidden"));
        store.purchase_gun();
        report("Buy");
        Console.WriteLine("store says: \"" + store.cash_txt.text + "\", cash shown " + GameObject.Find("cash").GetComponent<Text>().text + ", Next " + (store.next_btn.activeSelf ? "shown" : "hidden"));

        if (!store.next_btn.activeSelf)
        {
            store.first_gun();
            Console.WriteLine("first gun picked: Next " + (store.next_btn.activeSelf ? "shown" : "hidden"));
        }
        store.which_gun();
        Host.Step();
        report("Next");
    }
}

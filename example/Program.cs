// The start: plays the engine's part for the sniper campaign's main menu, gun store and mission map,
// and prints what each input changed. The first argument is the cash the player has.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    static void report(string input)
    {
        GameObject exit_dia = GameObject.Find("exit_dia");
        string owned = "";
        for (int i = 1; i <= 5; i++) if (PlayerPrefs.GetInt("Gun_" + i) == i) owned += " Gun_" + i;
        Console.WriteLine(input + ": scene " + Application.loadedLevelName + " (" + Application.loadedLevel + ")"
            + (exit_dia != null ? ", exit dialog open, time scale " + Time.timeScale : Application.loadedLevel == 8 ? ", exit dialog closed" : "")
            + ", cash " + PlayerPrefs.GetInt("Total_points1") + ", owned guns:" + (owned == "" ? " none" : owned));
    }

    public static void Main(string[] args)
    {
        Host.Reset();
        Scenes.register();
        PlayerPrefs.SetInt("Total_points1", args.Length > 0 ? int.Parse(args[0]) : 30000);
        Host.LoadScene(8);
        Host.Step();
        report("start");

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

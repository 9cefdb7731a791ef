using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    public MenuTests()
    {
        Host.Reset();
        Scenes.register();
    }

    static T find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

    static Gun_Selection open_store(int cash)
    {
        PlayerPrefs.SetInt("Total_points1", cash);
        Host.LoadScene(7);
        Host.Step();
        return find<Gun_Selection>("Gun_Selection");
    }

    [Fact]
    public void S3_store_buys_a_gun_with_enough_cash_and_goes_to_the_map()
    {
        Gun_Selection store = open_store(30000);
        Assert.Equal("$ 30000", find<Text>("cash").text);
        store.second_gun();
        Assert.Equal("$  27000", find<Text>("amount").text);
        Assert.Equal(0.6f, find<Image>("clip").fillAmount);
        store.purchase_gun();
        Assert.Equal(3000, PlayerPrefs.GetInt("Total_points1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Gun_1"));
        Assert.True(store.next_btn.activeSelf);
        store.which_gun();
        Host.Step();
        Assert.Equal("Level_Selection", Application.loadedLevelName);
        Assert.Equal(1, Gun_Selection.gun_num);
    }
}

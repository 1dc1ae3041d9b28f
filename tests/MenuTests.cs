/*
 * Checks the NGUI car menu and lobby against the car, look and map choices kept in PlayerPrefs.
 * Selecting an item saves its index. A menu built later reads the saved index back, either to
 * centre its scroll lists or to fill its labels. Both menus can also load the showroom scene. Each
 * menu is built inactive and turned on only once its fields are set, so its start-up code sees
 * them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : EngineTest
{
    // A scroll list of 36 items, as the car and look lists hold.
    static UICenterOnClick[] List(string listName)
    {
        // Each item is a child of one list object holding UICenterOnChild, which Centered reads
        // back.
        GameObject list = new GameObject(listName);
        list.AddComponent<UICenterOnChild>();
        UICenterOnClick[] items = new UICenterOnClick[36];
        for (int i = 0; i < items.Length; i++)
        {
            GameObject item = new GameObject(listName + " " + i);
            item.transform.parent = list.transform;
            items[i] = item.AddComponent<UICenterOnClick>();
        }
        return items;
    }

    static NGUI_Methods_Game CarMenu()
    {
        GameObject menu = new GameObject("Car Menu");
        menu.SetActive(false);
        NGUI_Methods_Game methods = menu.AddComponent<NGUI_Methods_Game>();
        methods.scrollViewItems = List("Cars");
        methods.scrollViewItemsLUT = List("Looks");
        menu.SetActive(true);
        // One frame lets the menu's start-up run before the test uses it.
        EngineHost.RunFrame(RaceScene.FrameTime);
        return methods;
    }

    static GameObject Centered(UICenterOnClick[] items)
    {
        // Returns the object that the list's UICenterOnChild reports as centred.
        return items[0].transform.parent.GetComponent<UICenterOnChild>().centeredObject;
    }

    [Fact]
    public void CarAndLookChoicesAreSavedAndTheListsCentredOnThem()
    {
        NGUI_Methods_Game menu = CarMenu();
        menu.Select_Car35();
        menu.Select_LUT_07();
        Assert.Equal(35, PlayerPrefs.GetInt("selectedCarPref"));
        Assert.Equal(7, PlayerPrefs.GetInt("selectedLUTPref"));

        NGUI_Methods_Game next = CarMenu();
        // A fresh menu centres its lists on the saved choices, here car 35 and look 7, once these
        // triggers are called.
        next.TriggerOnClickVoid();
        next.TriggerOnClickVoidLUT();
        Assert.Same(next.scrollViewItems[35].gameObject, Centered(next.scrollViewItems));
        Assert.Same(next.scrollViewItemsLUT[7].gameObject, Centered(next.scrollViewItemsLUT));

        next.LoadLevelCarShowroom();
        Assert.Equal("CarShowroom", SceneManager.GetActiveScene().name);
    }

    static NGUI_Methods_Lobby Lobby()
    {
        GameObject lobby = new GameObject("Lobby Menu");
        lobby.SetActive(false);
        NGUI_Methods_Lobby methods = lobby.AddComponent<NGUI_Methods_Lobby>();
        methods.carNameLabel = new GameObject("Car Name").AddComponent<UILabel>();
        // The preset texts show which rows leave the labels untouched.
        methods.carNameLabel.text = "Car";
        methods.mapNameLabel = new GameObject("Map Name").AddComponent<UILabel>();
        methods.mapNameLabel.text = "Map";
        lobby.SetActive(true);
        return methods;
    }

    [Theory]
    [InlineData(-1, -1, "Car 57", "Map 1")]
    [InlineData(2, 2, "Car 3", "Map 2")]
    [InlineData(33, 3, "Police Car 1", "Map 3")]
    [InlineData(36, 4, "Car", "Map")]
    public void LobbyLabelsShowTheSavedCarAndMap(int carPref, int mapPref, string carLabel, string mapLabel)
    {
        // -1 leaves the key unset. With no prefs the labels show "Car 57" and "Map 1". Car pref 2
        // shows "Car 3" and car pref 33 shows "Police Car 1", while car 36 and map 4 keep the
        // preset "Car" and "Map".
        if (carPref != -1)
            PlayerPrefs.SetInt("selectedCarPref", carPref);
        if (mapPref != -1)
            PlayerPrefs.SetInt("selectedMapPref", mapPref);

        NGUI_Methods_Lobby lobby = Lobby();

        Assert.Equal(carLabel, lobby.carNameLabel.text);
        Assert.Equal(mapLabel, lobby.mapNameLabel.text);
    }

    [Fact]
    public void LobbyMapChoiceSetsLabelAndKey()
    {
        NGUI_Methods_Lobby lobby = Lobby();

        // Choosing a map updates the label and saves its number at once.
        lobby.Select_Map2();
        Assert.Equal("Map 2", lobby.mapNameLabel.text);
        Assert.Equal(2, PlayerPrefs.GetInt("selectedMapPref"));

        lobby.LoadLevelCarShowroom();
        Assert.Equal("CarShowroom", SceneManager.GetActiveScene().name);
    }
}

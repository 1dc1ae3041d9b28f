/*
 * Checks the garage colour picker for car 4 and the body colour applied when a race car spawns.
 * The picker is built inactive so its enable-time code sees every field already set. It loads the
 * saved RGB prefs into the scrollbars and body, or falls back to the body's own colour, and the
 * body then follows the scrollbars each frame. The race tests show the chosen colour reaching the
 * spawned car. Online, the owner sends it once as a buffered RPC, and copies made later apply it
 * without sending it again.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;
using Xunit;

public class ColourTests : EngineTest
{
    static CarColor_Car_4 Garage(Color bodyColor)
    {
        GameObject garage = new GameObject("Garage");
        garage.SetActive(false);
        CarColor_Car_4 picker = garage.AddComponent<CarColor_Car_4>();
        picker.redUIScrollbarGo = new GameObject("Red");
        picker.redUIScrollbarGo.AddComponent<UIScrollBar>();
        picker.greenUIScrollbarGo = new GameObject("Green");
        picker.greenUIScrollbarGo.AddComponent<UIScrollBar>();
        picker.blueUIScrollbarGo = new GameObject("Blue");
        picker.blueUIScrollbarGo.AddComponent<UIScrollBar>();
        picker.carBody = new GameObject("Body");
        picker.carBody.AddComponent<Renderer>().material.color = bodyColor;
        garage.SetActive(true);
        return picker;
    }

    /// <summary>
    /// Reads the material colour of the car's child named Body, where the tests expect the colour
    /// to land.
    /// </summary>
    static Color BodyColor(GameObject car)
    {
        return car.transform.Find("Body").GetComponent<Renderer>().material.color;
    }

    [Fact]
    public void GarageColourIsLoadedFollowedAndSavedForTheRace()
    {
        PlayerPrefs.SetFloat("redColorCar_4", 0.1f);
        PlayerPrefs.SetFloat("greenColorCar_4", 0.2f);
        PlayerPrefs.SetFloat("blueColorCar_4", 0.3f);
        CarColor_Car_4 picker = Garage(new Color(1f, 1f, 1f));
        // The saved prefs win over the white the body started with, and each scrollbar shows its
        // channel.
        Assert.Equal(new Color(0.1f, 0.2f, 0.3f), picker.carBody.GetComponent<Renderer>().material.color);
        Assert.Equal(0.2f, picker.greenUIScrollbarGo.GetComponent<UIScrollBar>().value);

        picker.redUIScrollbarGo.GetComponent<UIScrollBar>().value = 0.7f;
        picker.blueUIScrollbarGo.GetComponent<UIScrollBar>().value = 0.9f;
        EngineHost.RunFrame(RaceScene.FrameTime);
        // After one frame the body follows the two moved scrollbars, while green keeps its loaded
        // 0.2.
        Assert.Equal(new Color(0.7f, 0.2f, 0.9f), picker.carBody.GetComponent<Renderer>().material.color);
        // The picker is turned off before the race. The race car at index 3, "03 Car 4", must then
        // show the colour chosen in the garage.
        picker.gameObject.SetActive(false);

        Race("SinglePlayer", "MCM_Scene2Game", 3);
        RaceScene.RunFor(0.1f);
        Assert.Equal(new Color(0.7f, 0.2f, 0.9f), BodyColor(PlayerCar()));
    }

    [Fact]
    public void GarageWithNothingSavedShowsTheBodysOwnColour()
    {
        CarColor_Car_4 picker = Garage(new Color(0.4f, 0.5f, 0.6f));

        Assert.Equal(0.4f, picker.redUIScrollbarGo.GetComponent<UIScrollBar>().value);
        Assert.Equal(0.5f, picker.greenUIScrollbarGo.GetComponent<UIScrollBar>().value);
        Assert.Equal(0.6f, picker.blueUIScrollbarGo.GetComponent<UIScrollBar>().value);
        Assert.Equal(new Color(0.4f, 0.5f, 0.6f), picker.carBody.GetComponent<Renderer>().material.color);
    }

    [Fact]
    public void OnlineOwnerSendsTheColourToCopiesThatApplyItWithoutResending()
    {
        PlayerPrefs.SetFloat("redColorCar_6", 0.1f);
        PlayerPrefs.SetFloat("greenColorCar_6", 0.2f);
        PlayerPrefs.SetFloat("blueColorCar_6", 0.3f);
        Race("MultiPlayer");
        RaceScene.RunFor(0.2f);
        GameObject car = PlayerCar();
        Assert.Equal(new Color(0.1f, 0.2f, 0.3f), BodyColor(car));
        // Buffered RPCs are the messages a later joiner would replay, and there must be at least
        // one once the owner's car has spawned.
        int sent = PhotonNetwork.bufferedRPCs.Count;
        Assert.True(sent > 0);

        // Another player's copy, made after the colour was sent.
        GameObject copy = CopyOf(car);
        RaceScene.RunFor(0.2f);

        Assert.Equal(new Color(0.1f, 0.2f, 0.3f), BodyColor(copy));
        // An unchanged count shows that the copy applied the colour without sending anything
        // itself.
        Assert.Equal(sent, PhotonNetwork.bufferedRPCs.Count);
    }

    [Theory]
    [InlineData("MultiPlayer")]
    [InlineData("Tutorial")]
    public void ACopyOrAnotherModeAppliesNothing(string mode)
    {
        PlayerPrefs.SetFloat("redColorCar_6", 0.1f);
        PlayerPrefs.SetFloat("greenColorCar_6", 0.2f);
        PlayerPrefs.SetFloat("blueColorCar_6", 0.3f);
        Race(mode);
        // The car is made straight from the prefab rather than spawned as the player's car. Its
        // body is set to white so that any applied saved colour would show.
        GameObject car = Addressables.prefabs["05 Car 6"]();
        car.transform.Find("Body").GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f);
        car.SetActive(true);
        RaceScene.RunFor(0.2f);

        Assert.Equal(new Color(1f, 1f, 1f), BodyColor(car));
        // No buffered RPC may carry this car's view id either, so nothing was sent for it.
        Assert.DoesNotContain(PhotonNetwork.bufferedRPCs, rpc => rpc.viewID == car.GetComponent<PhotonView>().viewID);
    }
}

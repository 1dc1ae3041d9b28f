using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SpawnTests : EngineTest
{
    [Fact]
    public void SinglePlayerSpawnsTheChosenCarInTheStartZone()
    {
        SceneManager.LoadScene("MCM_Scene2Game");
        PlayerPrefs.SetString("single_Multi_Pref", "SinglePlayer");
        PlayerPrefs.SetInt("selectedCarPref", 5);
        RCC_Camera camera = new GameObject("RCC Camera").AddComponent<RCC_Camera>();
        GameObject spawner = new GameObject("Spawn Player Car");
        spawner.SetActive(false);
        MCM_SpawnPlayerCar spawn = spawner.AddComponent<MCM_SpawnPlayerCar>();
        spawn.messageInputField = spawner.AddComponent<InputField>();
        spawn.loginInputField = spawn.messageInputField;
        spawn.channelNameInputField = spawn.messageInputField;
        Addressables.prefabs["05 Car 6"] = () =>
        {
            GameObject car = new GameObject("05 Car 6");
            car.SetActive(false);
            car.AddComponent<RCC_CarControllerV3>();
            return car;
        };
        spawner.SetActive(true);

        for (int i = 0; i < 3; i++)
            EngineHost.RunFrame(0.02f);

        GameObject player = camera.playerCar;
        Assert.Equal("05 Car 6", player.name);
        Assert.Equal("Player", player.tag);
        Assert.True(player.GetComponent<RCC_CarControllerV3>().canControl);
        Vector3 p = player.transform.position;
        Assert.InRange(p.x, -110f, 0f);
        Assert.Equal(0.2f, p.y);
        Assert.InRange(p.z, -90f, -30f);
    }
}

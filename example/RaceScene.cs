// The engine's part for a race, which the example and the tests share: the build's scenes, the
// placeholder cars in the prefab table, the race scene, and frames.
using System;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class RaceScene
{
    public const float FrameTime = 0.02f;

    // In build index order, as MCM_SpawnPlayerCar lists them, and the car showroom.
    static readonly string[] scenesInBuild =
    {
        "Scene 0", "MCM_MainMenu", "MCM_Scene1_SpawnPoint", "MCM_Scene1Game", "MCM_Scene1Game_Low",
        "MCM_Scene2_SpawnPoint", "MCM_Scene2Game", "MCM_Scene2Game_Low", "MCM_Scene3_SpawnPoint",
        "MCM_Scene3Game", "MCM_Lobby", "MCM_Scene3Game_Low", "CarShowroom"
    };

    public static readonly string[] engineSounds =
    {
        "00 i6_german_1", "01 V8_american_classic", "02 v12_italian", "03 v12_british", "04 i4_german",
        "05 i6_german_2", "06 rotary_x8"
    };

    // What the lobby does before an online race.
    public static void JoinRoom()
    {
        PhotonNetwork.ConnectAndJoinRoom("Race", "Player 1", "Player 2");
    }

    // The mode and car are stored as the menus before the race would; the spawner is active, so
    // its Start comes in the first frame.
    public static MCM_SpawnPlayerCar Build(string mode, string sceneName, int carIndex)
    {
        SceneManager.scenesInBuild.AddRange(scenesInBuild);
        SceneManager.LoadScene(sceneName);
        PlayerPrefs.SetString("single_Multi_Pref", mode);
        PlayerPrefs.SetInt("selectedCarPref", carIndex);

        RCC_ChangableWheels.Instance.wheels = new RCC_ChangableWheels.ChangableWheels[3];
        for (int i = 0; i < 3; i++)
            RCC_ChangableWheels.Instance.wheels[i] = new RCC_ChangableWheels.ChangableWheels { wheel = new GameObject("Wheel " + i) };
        new GameObject("RCC Camera").AddComponent<RCC_Camera>();

        GameObject spawner = new GameObject("Spawn Player Car");
        spawner.SetActive(false);
        MCM_SpawnPlayerCar spawn = spawner.AddComponent<MCM_SpawnPlayerCar>();
        spawner.AddComponent<InRoomChat>();
        spawn.messageInputField = new GameObject("Message").AddComponent<InputField>();
        spawn.loginInputField = new GameObject("Login").AddComponent<InputField>();
        spawn.channelNameInputField = new GameObject("Channel Name").AddComponent<InputField>();
        foreach (string carName in spawn.playerCarNames)
            Addressables.prefabs[carName] = () => BuildCar(carName);
        spawner.SetActive(true);
        return spawn;
    }

    // A blank placeholder car with the parts that the scripts look for; inactive, as a prefab.
    static GameObject BuildCar(string carName)
    {
        GameObject car = new GameObject(carName);
        car.SetActive(false);
        car.AddComponent<RCC_CarControllerV3>();
        car.AddComponent<PhotonView>();
        car.AddComponent<CarWheels_Game>();
        car.AddComponent<RCC_DriveTrainModeConfig>();
        GameObject body = Child(car, "Body");
        body.AddComponent<Renderer>();
        GameObject sounds = Child(car, "Engine Sounds");
        foreach (string sound in engineSounds)
            Child(sounds, sound);
        car.AddComponent<RCC_EngineSoundsConfig>().engineSoundsTransform = sounds.transform;

        // Cars 33 and 46 have colour scripts but no entry in the car list.
        switch (carName.Substring(carName.IndexOf("Car ") + 4))
        {
            case "4":
                car.AddComponent<CarColor_Car_4_Game>().Car_4Body = body;
                break;
            case "6":
                car.AddComponent<CarColor_Car_6_Game>().Car_6Body = body;
                break;
            case "8":
                car.AddComponent<CarColor_Car_8_Game>().Car_8Body = body;
                break;
            case "53":
                car.AddComponent<CarColor_Car_53_Game>().Car_53Body = body;
                break;
        }
        return car;
    }

    static GameObject Child(GameObject parent, string childName)
    {
        GameObject child = new GameObject(childName);
        child.transform.parent = parent.transform;
        return child;
    }

    public static void RunFor(float seconds)
    {
        for (int frames = (int)Math.Round(seconds / FrameTime); frames > 0; frames--)
            EngineHost.RunFrame(FrameTime);
    }
}

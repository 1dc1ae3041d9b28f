/*
 * Checks the race scene's spawn component. It covers where and how the player car appears in
 * single and online play, and what happens without a room or in other scenes and modes. It also
 * covers the R and B resets with their time limit, the online room overlay and connection
 * callbacks, host-change chat messages, the driving behaviour choice, and scene restart and quit.
 * Each test builds the scene through the base class and runs it for a set time. It then inspects
 * the car found by the camera, the active scene, the GUI lines or the Photon state. Resets replace
 * the car with a new one, so old references become destroyed objects that test false.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RaceTests : EngineTest
{
    /// <summary>
    /// Each row gives the start zone's x and z ranges for one scene and the expected y component of
    /// the rotation quaternion, checked to two decimals. Both modes share the same zones.
    /// </summary>
    [Theory]
    [InlineData("SinglePlayer", "MCM_Scene1Game", -930f, -600f, -197f, -2f, 0.71f)]
    [InlineData("SinglePlayer", "MCM_Scene2Game", -110f, 0f, -90f, -30f, 0.71f)]
    [InlineData("SinglePlayer", "MCM_Scene3Game", 529f, 612f, -3.2f, 2.82f, -0.71f)]
    [InlineData("MultiPlayer", "MCM_Scene1Game", -930f, -600f, -197f, -2f, 0.71f)]
    [InlineData("MultiPlayer", "MCM_Scene2Game", -110f, 0f, -90f, -30f, 0.71f)]
    [InlineData("MultiPlayer", "MCM_Scene3Game", 529f, 612f, -3.2f, 2.82f, -0.71f)]
    public void SpawnPutsTheChosenCarInTheSceneStartZone(string mode, string sceneName, float minX, float maxX, float minZ, float maxZ, float rotationY)
    {
        // Car index 3 spawns the prefab named "03 Car 4".
        Race(mode, sceneName, 3);
        RaceScene.RunFor(0.1f);

        GameObject car = PlayerCar();
        Assert.Equal("03 Car 4", car.name);
        Assert.Equal("Player", car.tag);
        Assert.True(car.GetComponent<RCC_CarControllerV3>().canControl);
        // The car's view belongs to the player only in online play.
        Assert.Equal(mode == "MultiPlayer", car.GetComponent<PhotonView>().isMine);
        Assert.InRange(car.transform.position.x, minX, maxX);
        Assert.Equal(0.2f, car.transform.position.y);
        Assert.InRange(car.transform.position.z, minZ, maxZ);
        Assert.Equal(rotationY, car.transform.rotation.y, 2);
        // Exactly one car controller exists, so spawning made no extra car.
        Assert.Single(Object.FindObjectsOfType<RCC_CarControllerV3>());
    }

    // Without a car nothing is set up, and nothing throws.
    [Theory]
    [InlineData(false, false, "MCM_Scene2Game", "MCM_Lobby")]
    [InlineData(false, true, "MCM_Scene2Game", "MCM_Lobby")]
    [InlineData(true, false, "MCM_Scene2Game_Low", "MCM_Scene2Game_Low")]
    public void OnlineWithoutAConnectionLoadsTheLobbyAndOtherScenesSpawnNothing(bool inRoom, bool devSpawnPoint, string sceneName, string sceneAfter)
    {
        // Outside a room, the lobby is loaded whether or not the dev spawn point is on. In a room,
        // MCM_Scene2Game_Low stays loaded with no car.
        if (inRoom)
            RaceScene.JoinRoom();
        // Console error output is captured during spawn so the test can check that no exception
        // text was written; it is restored before the asserts.
        TextWriter error = System.Console.Error;
        StringWriter log = new StringWriter();
        System.Console.SetError(log);
        MCM_SpawnPlayerCar spawn = RaceScene.Build("MultiPlayer", sceneName, 5);
        spawn.spawnPointDev = new GameObject("Dev Spawn Point").transform;
        spawn.devSpawnPointBool = devSpawnPoint;
        RaceScene.RunFor(0.1f);
        System.Console.SetError(error);

        Assert.Equal(sceneAfter, SceneManager.GetActiveScene().name);
        Assert.Empty(Object.FindObjectsOfType<RCC_CarControllerV3>());
        Assert.DoesNotContain("Exception", log.ToString());
    }

    [Fact]
    public void OtherModeStringsSpawnNothing()
    {
        // The lowercase "singleplayer" is not a known mode, so nothing spawns. The later B press
        // neither spawns a car nor changes the scene.
        Race("singleplayer");
        RaceScene.RunFor(1.1f);
        EngineHost.ReleaseKey(KeyCode.B);
        RaceScene.RunFor(0.1f);

        Assert.Equal("MCM_Scene2Game", SceneManager.GetActiveScene().name);
        Assert.Empty(Object.FindObjectsOfType<RCC_CarControllerV3>());
    }

    [Theory]
    [InlineData("SinglePlayer")]
    [InlineData("MultiPlayer")]
    public void DevSpawnPointPlacesTheCar(string mode)
    {
        MCM_SpawnPlayerCar spawn = Race(mode);
        spawn.spawnPointDev = new GameObject("Dev Spawn Point").transform;
        spawn.spawnPointDev.position = new Vector3(5f, 1f, 7f);
        spawn.spawnPointDev.rotation = Quaternion.Euler(new Vector3(0f, 45f, 0f));
        // With devSpawnPointBool on before the first frame, the car takes the dev point's exact
        // pose instead of a start-zone one.
        spawn.devSpawnPointBool = true;
        RaceScene.RunFor(0.1f);

        GameObject car = PlayerCar();
        Assert.Equal("Player", car.tag);
        Assert.True(car.GetComponent<RCC_CarControllerV3>().canControl);
        Assert.Equal(spawn.spawnPointDev.position, car.transform.position);
        Assert.Equal(spawn.spawnPointDev.rotation, car.transform.rotation);
    }

    [Theory]
    [InlineData("SinglePlayer")]
    [InlineData("MultiPlayer")]
    public void ResetInPlaceReplacesTheCarRaisedAndLevelled(string mode)
    {
        Race(mode);
        // Running 1.1 s gets past the time before a reset is allowed, as
        // ResetsGoThroughOncePerTwoSecondWindow traces.
        RaceScene.RunFor(1.1f);
        GameObject old = PlayerCar();
        old.transform.position = new Vector3(10f, 2f, 20f);
        old.transform.rotation = new Quaternion { x = 0.1f, y = 0.5f, z = 0.2f, w = 0.8f };

        // Releasing R respawns the same prefab in place, raised by 0.1 and levelled by keeping
        // only the y and w parts of the rotation. Here (10, 2, 20) becomes (10, 2.1, 20), and x
        // 0.1 and z 0.2 are dropped.
        EngineHost.ReleaseKey(KeyCode.R);
        RaceScene.RunFor(0.1f);

        GameObject car = PlayerCar();
        // Destroyed Unity objects compare false, so this checks that the old car was removed.
        Assert.False(old);
        Assert.Equal("05 Car 6", car.name);
        Assert.Equal(new Vector3(10f, 2.1f, 20f), car.transform.position);
        Assert.Equal(new Quaternion { y = 0.5f, w = 0.8f }, car.transform.rotation);
        Assert.Single(Object.FindObjectsOfType<RCC_CarControllerV3>());
    }

    [Fact]
    public void ResetInPlaceTakesTheCameraPoseWithoutAPlayerCar()
    {
        Race("SinglePlayer");
        RaceScene.RunFor(1.1f);
        // With canControl off, the reset takes the camera's position instead, so (3, 4, 5) becomes
        // (3, 4.1, 5).
        PlayerCar().GetComponent<RCC_CarControllerV3>().canControl = false;
        Transform camera = Object.FindObjectOfType<RCC_Camera>().transform;
        camera.position = new Vector3(3f, 4f, 5f);

        EngineHost.ReleaseKey(KeyCode.R);
        RaceScene.RunFor(0.1f);

        Assert.Equal(new Vector3(3f, 4.1f, 5f), PlayerCar().transform.position);
    }

    [Fact]
    public void ResetToStartPutsTheCarBackInTheStartZone()
    {
        Race("SinglePlayer");
        RaceScene.RunFor(1.1f);
        GameObject old = PlayerCar();
        old.transform.position = new Vector3(500f, 0f, 500f);

        // B returns the car to the scene's start zone, the same ranges as the MCM_Scene2Game spawn
        // row.
        EngineHost.ReleaseKey(KeyCode.B);
        RaceScene.RunFor(0.1f);

        Assert.False(old);
        Assert.InRange(PlayerCar().transform.position.x, -110f, 0f);
        Assert.InRange(PlayerCar().transform.position.z, -90f, -30f);
    }

    [Fact]
    public void ResetsGoThroughOncePerTwoSecondWindow()
    {
        Race("SinglePlayer");
        // In this timeline, R at 0.5 s is refused and R at 1.1 s replaces the car. B at 1.2 s and
        // R at 1.3 s are refused. B at 3.1 s, two seconds after the accepted reset, goes through.
        RaceScene.RunFor(0.5f);
        GameObject first = PlayerCar();
        EngineHost.ReleaseKey(KeyCode.R);
        RaceScene.RunFor(0.6f);
        Assert.True(first);

        EngineHost.ReleaseKey(KeyCode.R);
        RaceScene.RunFor(0.1f);
        GameObject second = PlayerCar();
        EngineHost.ReleaseKey(KeyCode.B);
        RaceScene.RunFor(0.1f);
        EngineHost.ReleaseKey(KeyCode.R);
        RaceScene.RunFor(1.8f);
        Assert.False(first);
        Assert.True(second);

        EngineHost.ReleaseKey(KeyCode.B);
        RaceScene.RunFor(0.1f);
        Assert.False(second);
    }

    [Fact]
    public void KeysDoNothingWhileAChatFieldIsFocused()
    {
        MCM_SpawnPlayerCar spawn = Race("SinglePlayer");
        RaceScene.RunFor(1.1f);
        GameObject car = PlayerCar();

        // Each of the three input fields, while focused, blocks both reset keys.
        foreach (UnityEngine.UI.InputField field in new[] { spawn.messageInputField, spawn.loginInputField, spawn.channelNameInputField })
        {
            field.isFocused = true;
            EngineHost.ReleaseKey(KeyCode.R);
            EngineHost.ReleaseKey(KeyCode.B);
            RaceScene.RunFor(0.1f);
            field.isFocused = false;
        }
        Assert.Same(car, PlayerCar());

        // Once no field is focused, R works again and the car is replaced.
        EngineHost.ReleaseKey(KeyCode.R);
        RaceScene.RunFor(0.1f);
        Assert.False(car);
    }

    [Fact]
    public void RoomOverlayListsTheRoomAndReturnToLobbyLeavesIt()
    {
        Race("MultiPlayer");
        RaceScene.RunFor(0.1f);
        // The overlay lists a return button, the room name, the player count and each player, with
        // the local player marked "You:".
        Assert.Equal(new[] { "[Return to Lobby]", "Room: Race", "2 players in room.", "You: Player 1", "Player 2" }, EngineHost.guiLines);

        EngineHost.ClickButton("Return to Lobby");
        RaceScene.RunFor(0.1f);

        Assert.Equal("MCM_Lobby", SceneManager.GetActiveScene().name);
        // Returning leaves the room but stays connected to the master server, and the overlay
        // lines are gone.
        Assert.Equal(ExitGames.Client.Photon.ClientState.ConnectedToMaster, PhotonNetwork.connectionStateDetailed);
        Assert.Empty(EngineHost.guiLines);
    }

    [Fact]
    public void SinglePlayHasNoRoomOverlay()
    {
        Race("SinglePlayer");
        RaceScene.RunFor(0.1f);

        Assert.Empty(EngineHost.guiLines);
    }

    [Theory]
    [InlineData("OnDisconnectedFromPhoton")]
    [InlineData("OnFailedToConnectToPhoton")]
    public void LostOrFailedConnectionLoadsTheLobby(string callback)
    {
        Race("MultiPlayer");
        RaceScene.RunFor(0.1f);

        // Either callback, sent by name to the scene's components, takes the player to the lobby.
        PhotonNetwork.SendMonoMessage(callback);
        RaceScene.RunFor(0.1f);

        Assert.Equal("MCM_Lobby", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void HostChangeIsToldInChat()
    {
        Race("MultiPlayer");
        RaceScene.RunFor(0.1f);

        // The first message names the local player and the second names another player, and the
        // chat words them differently.
        PhotonNetwork.SendMonoMessage("OnMasterClientSwitched", PhotonNetwork.playerList[0]);
        PhotonNetwork.SendMonoMessage("OnMasterClientSwitched", PhotonNetwork.otherPlayers[0]);

        Assert.Equal(new[] { "You are Master Client now.", "Player 2 is Master Client now." }, Object.FindObjectOfType<InRoomChat>().messages);
    }

    [Theory]
    [InlineData(0, RCC_Settings.BehaviorType.Racing)]
    [InlineData(1, RCC_Settings.BehaviorType.Drift)]
    [InlineData(2, RCC_Settings.BehaviorType.SemiArcade)]
    public void DrivingBehaviourIsSetSavedAndTheCarRespawned(int index, RCC_Settings.BehaviorType behavior)
    {
        MCM_SpawnPlayerCar spawn = Race("SinglePlayer");
        RaceScene.RunFor(1.1f);
        GameObject old = PlayerCar();
        // The setting is first moved to a different behaviour, so the assert can only pass if
        // SelectBehavior and InitBehavior set it.
        RCC_Settings.Instance.behaviorType = (RCC_Settings.BehaviorType)(((int)behavior + 1) % 3);

        spawn.SelectBehavior(index);
        spawn.InitBehavior();
        RaceScene.RunFor(0.1f);

        Assert.Equal(behavior, RCC_Settings.Instance.behaviorType);
        // The chosen index is saved, and the car is replaced by a new one.
        Assert.Equal(index, PlayerPrefs.GetInt("CarBehaviorTypePref", -1));
        Assert.False(old);
        Assert.True(PlayerCar());
    }

    [Fact]
    public void OtherBehaviourIndexesDoNothing()
    {
        MCM_SpawnPlayerCar spawn = Race("SinglePlayer");
        RaceScene.RunFor(1.1f);
        GameObject car = PlayerCar();
        RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Drift;

        // Index 3 matches none of the three behaviours, so the setting, the saved key and the car
        // all stay as they were.
        spawn.SelectBehavior(3);
        spawn.InitBehavior();
        RaceScene.RunFor(0.1f);

        Assert.Equal(RCC_Settings.BehaviorType.Drift, RCC_Settings.Instance.behaviorType);
        Assert.False(PlayerPrefs.HasKey("CarBehaviorTypePref"));
        Assert.Same(car, PlayerCar());
    }

    [Fact]
    public void RestartSceneReloadsTheActiveSceneAndQuitQuits()
    {
        MCM_SpawnPlayerCar spawn = Race("SinglePlayer");
        RaceScene.RunFor(0.1f);
        GameObject car = PlayerCar();

        // RestartScene reloads the active scene, build index 6, which destroys the old car and the
        // spawn component itself.
        spawn.RestartScene();
        RaceScene.RunFor(0.02f);
        Assert.Equal("MCM_Scene2Game", SceneManager.GetActiveScene().name);
        Assert.Equal(6, SceneManager.GetActiveScene().buildIndex);
        Assert.False(car);
        Assert.False(spawn);

        // Quit still works when called on the destroyed component and records a quit request with
        // the host.
        spawn.Quit();
        Assert.True(EngineHost.quitRequested);
    }
}

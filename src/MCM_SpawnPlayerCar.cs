using Photon;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.AI;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using UnityEngine.SceneManagement;
using ExitGames.Client.Photon;

/// <summary>
/// Spawns and respawns the player's car for single or online play, draws the in-room overlay, and
/// relays host changes to chat. The mode comes from the "single_Multi_Pref" preference, and only
/// the exact strings "SinglePlayer" and "MultiPlayer" lead to a spawn.
/// </summary>
public class MCM_SpawnPlayerCar : Photon.MonoBehaviour
{
    /// <summary>
    /// Static, so one flag is shared by every instance and keeps its value across scene loads. Each
    /// reset and each spawn clears it, and CanResetCar sets it again every 2 s, so at most one reset
    /// goes through per 2 s window.
    /// </summary>
    public static bool canResetCar = true;

    public GUISkin Skin; // default is null
    private Rect GuiRect; // set UI scale

    private GameObject singlePlayerCar;
    private GameObject multiplayerCar;

    private Vector3 singleCarTransformPosition;
    private Quaternion singleCarTransformRotation;

    private string single_Multi_Pref; // to determine if the game is single or multiplayer

    private int selectedCarPref;

    // dev spawn point
    public Transform spawnPointDev;
    public bool devSpawnPointBool; // make this true for car placement during development

    private int selectedCarIndex;

    // select car behavior
    private int selectedBehaviorIndex;

    private string sceneName;

    /// <summary>
    /// Each entry is the key for both the Addressables load and PhotonNetwork.Instantiate.
    /// selectedCarPref indexes this array directly, so the stored value must be 0 to 35. A missing
    /// preference reads as 0, which is "00 Car 57".
    /// </summary>
    public readonly string[] playerCarNames =
    {
      "00 Car 57",
      "01 Car 1",
      "02 Car 3",
      "03 Car 4",
      "04 Car 5",
      "05 Car 6",
      "06 Car 8",
      "07 Car 10",
      "08 Car 11",
      "09 Car 13",
      "10 Car 17",
      "11 Car 21",
      "12 Car 22",
      "13 Car 23",
      "14 Car 26",
      "15 Car 27",
      "16 Car 29",
      "17 Car 35",
      "18 Car 38",
      "19 Car 40",
      "20 Car 42",
      "21 Car 43",
      "22 Car 45",
      "23 Car 48",
      "24 Car 50",
      "25 Car 53",
      "26 Car 60",
      "27 Car 86",
      "28 Car 18",
      "29 Car 30",
      "30 Car 49",
      "31 Car 52",
      "32 Car 59",
      "33 Car Police 1",
      "34 Car Police 2",
      "35 Car Police 3"
    };

    // chat
    public InputField messageInputField;
    public InputField loginInputField;
    public InputField channelNameInputField;

    private bool areInputFieldsFocused;

    // Build Index
    // 0 = Build Prep                  Scene    0
    // 1 = Main Menu                   MCM_MainMenu
    // 2 = Scene 1 Spawn Point         MCM_Scene1_SpawnPoint
    // 3 = Scene 1 Game Scene          MCM_Scene1Game
    // 4 = Scene 1 low facsimile       MCM_Scene1Game_Low
    // 5 = Scene 2 Spawn Point         MCM_Scene2_SpawnPoint
    // 6 = Scene 2 Game Scene          MCM_Scene2Game
    // 7 = Scene 2 low facsimile       MCM_Scene2Game_Low
    // 8 = Scene 3 Spawn Point         MCM_Scene3_SpawnPoint
    // 9 = Scene 3 Game Scene          MCM_Scene3Game
    // 10 = Lobby                       MCM_Lobby
    // 11 = Scene 3 low facsimile       MCM_Scene3Game_Low

    public void Awake()
    {
        // Gets multiplayer (or single) preference
        single_Multi_Pref = PlayerPrefs.GetString("single_Multi_Pref", "MultiPlayer"); // set to multiplayer by default

        // Being online is required for multiplayer. When it is missing, the lobby scene is loaded
        // and sceneName is left unset.
        if (!PhotonNetwork.connected && single_Multi_Pref == "MultiPlayer")
        {
            SceneManager.LoadScene("MCM_Lobby");
            return;
        }

        sceneName = SceneManager.GetActiveScene().name;
    }

    private void Start()
    {
        // set the position of the player's inputs, UI, and Minimap for use with 2 players using RCC's click split screen function
        InvokeRepeating(nameof(AlignToRight), 0.1f, 0.6f);

        // This is for the car reset button. Make car reset possible at game start, and one additional reset every two seconds to prevent spam.
        // This is called in Start so the player has a chance to get the car spawned into the scene first before being able to reset.
        // Lowering the time between resets will cause issues due to server spawning and spawning car and prefab issues.
        InvokeRepeating(nameof(CanResetCar), 1.0f, 2.0f);

        selectedCarPref = PlayerPrefs.GetInt("selectedCarPref");
        selectedCarIndex = selectedCarPref;

        if (devSpawnPointBool)
        {
            SpawnToStart_Development();
        }
        else
        {
            SpawnToStart();
        }
    }

    private void SpawnToStart_Development()
    {
        // gets selected car preference from Car Selection Menu and spawns the car in main scene
        selectedCarPref = PlayerPrefs.GetInt("selectedCarPref");
        selectedCarIndex = selectedCarPref;

        // spawn the car(s) dependent on the player preference
        if (single_Multi_Pref == "SinglePlayer")
        {
            // The load and the instantiate both complete later. singlePlayerCar keeps its old
            // value (null at first) until the inner callback runs.
            Addressables.LoadAssetAsync<GameObject>(playerCarNames[selectedCarIndex]).Completed += op1 => {
                Addressables.InstantiateAsync(playerCarNames[selectedCarIndex]).Completed += op =>
                {
                    singlePlayerCar = op.Result;
                    Addressables.Release(op1); // the instance holds the asset now

                    // set spawn point for car
                    singlePlayerCar.transform.position = spawnPointDev.position;
                    singlePlayerCar.transform.rotation = spawnPointDev.rotation;

                    // set car tag
                    singlePlayerCar.tag = "Player";

                    singlePlayerCar.GetComponent<RCC_CarControllerV3>().canControl = true;

                    // to restart the car after crash or rollover, you need to call ReSpawnInPlace() and create a button that calls it for single player;
                    // this must be here so the car respawns only when the player presses the R key;
                    // setting LoadAssetAsync prevents it from spawning a car upon calling this function.
                    canResetCar = false;

                    // get the RCC camera and set the player car as the target

                    if (FindObjectOfType<RCC_Camera>())
                    {
                        FindObjectOfType<RCC_Camera>().SetPlayerCar(singlePlayerCar);
                    }

                    // set other cameras

                    if (FindObjectOfType<RCC_CustomizerExample>())
                    {
                        FindObjectOfType<RCC_CustomizerExample>().car = singlePlayerCar.GetComponent<RCC_CarControllerV3>();
                        FindObjectOfType<RCC_CustomizerExample>().CheckUIs();
                    }
                };
            };
        }
        else if (single_Multi_Pref == "MultiPlayer")
        {
            // Group 0 is the default interest group, so the car is sent to every player in the
            // room.
            multiplayerCar = PhotonNetwork.Instantiate(playerCarNames[selectedCarIndex], spawnPointDev.position, spawnPointDev.rotation, 0);

            // Outside a room no car is made.
            if (multiplayerCar == null)
            {
                return;
            }

            multiplayerCar.GetComponent<RCC_CarControllerV3>().canControl = true;

            // set car tag
            multiplayerCar.tag = "Player";

            // to restart the car after crash or rollover, you need to call ReSpawnInPlace() and create a button that calls it for single player;
            // this must be here so the car respawns only when the player presses the R key;
            // setting LoadAssetAsync prevents it from spawning a car upon calling this function.
            canResetCar = false;

            // get the RCC camera and set the player car as the target
            if (FindObjectOfType<RCC_Camera>())
            {
                FindObjectOfType<RCC_Camera>().SetPlayerCar(multiplayerCar);
            }

            // set other cameras

            if (FindObjectOfType<RCC_CustomizerExample>())
            {
                FindObjectOfType<RCC_CustomizerExample>().car = multiplayerCar.GetComponent<RCC_CarControllerV3>();
                FindObjectOfType<RCC_CustomizerExample>().CheckUIs();
            }
        }
    }

    private void SpawnToStart()
    {
        // gets selected car preference from Car Selection Menu and spawns the car in main scene
        selectedCarPref = PlayerPrefs.GetInt("selectedCarPref");
        selectedCarIndex = selectedCarPref;

        // spawn the car dependent on the player preference
        if (single_Multi_Pref == "SinglePlayer")
        {
            // determine which scene the player is in
            if (sceneName == "MCM_Scene1Game")
            {
                // Random.Range accepts its bounds in either order, so z lies between -197 and -2.
                // The y of 0.2 sets the car slightly above the zone.
                singleCarTransformPosition = new Vector3(Random.Range(-930.0f, -600.0f), 0.2f, Random.Range(-2.0f, -197.0f));
                singleCarTransformRotation = Quaternion.Euler(new Vector3(0.0f, 90.0f, 0.0f));
            }
            else if (sceneName == "MCM_Scene2Game")
            {
                // Single play with any other scene name leaves the previous spawn pose in place,
                // which is the origin on the first spawn.
                singleCarTransformPosition = new Vector3(Random.Range(-110f, 0f), 0.2f, Random.Range(-90.0f, -30.0f));
                singleCarTransformRotation = Quaternion.Euler(new Vector3(0.0f, 90.0f, 0.0f));
            }
            else if (sceneName == "MCM_Scene3Game")
            {
                singleCarTransformPosition = new Vector3(Random.Range(529f, 612f), 0.2f, Random.Range(-3.2f, 2.82f));
                singleCarTransformRotation = Quaternion.Euler(new Vector3(0.0f, -90.0f, 0.0f));
            }

            // spawn the car at a random position from a spawn zone
            Addressables.LoadAssetAsync<GameObject>(playerCarNames[selectedCarIndex]).Completed += op1 => {
                Addressables.InstantiateAsync(playerCarNames[selectedCarIndex]).Completed += op =>
                {
                    singlePlayerCar = op.Result;
                    Addressables.Release(op1); // the instance holds the asset now

                    // set spawn point for car
                    singlePlayerCar.transform.position = singleCarTransformPosition;
                    singlePlayerCar.transform.rotation = singleCarTransformRotation;

                    // set car tag
                    singlePlayerCar.tag = "Player";

                    singlePlayerCar.GetComponent<RCC_CarControllerV3>().canControl = true;

                    // to restart the car after crash or rollover, you need to call ReSpawnInPlace() and create a button that calls it for single player;
                    // this must be here so the car respawns only when the player presses the R key;
                    // setting LoadAssetAsync prevents it from spawning a car upon calling this function.
                    canResetCar = false;

                    // get the RCC camera and set the player car as the target

                    if (FindObjectOfType<RCC_Camera>())
                    {
                        FindObjectOfType<RCC_Camera>().SetPlayerCar(singlePlayerCar);
                    }

                    // set other cameras

                    if (FindObjectOfType<RCC_CustomizerExample>())
                    {
                        FindObjectOfType<RCC_CustomizerExample>().car = singlePlayerCar.GetComponent<RCC_CarControllerV3>();
                        FindObjectOfType<RCC_CustomizerExample>().CheckUIs();
                    }
                };
            };
        }
        else if (single_Multi_Pref == "MultiPlayer")
        {
            // determine which scene the player is in
            if (sceneName == "MCM_Scene1Game")
            {
                // Only these three scene names create a car here, and only in a room. Without a
                // car, the lines after the chain are skipped.
                multiplayerCar = PhotonNetwork.Instantiate(playerCarNames[selectedCarIndex], new Vector3(Random.Range(-930.0f, -600.0f), 0.2f, Random.Range(-2.0f, -197.0f)), Quaternion.Euler(new Vector3(0.0f, 90.0f, 0.0f)), 0);
            }
            else if (sceneName == "MCM_Scene2Game")
            {
                multiplayerCar = PhotonNetwork.Instantiate(playerCarNames[selectedCarIndex], new Vector3(Random.Range(-110.0f, 0.0f), 0.2f, Random.Range(-90.0f, -30.0f)), Quaternion.Euler(new Vector3(0.0f, 90.0f, 0.0f)), 0);
            }
            else if (sceneName == "MCM_Scene3Game")
            {
                multiplayerCar = PhotonNetwork.Instantiate(playerCarNames[selectedCarIndex], new Vector3(Random.Range(529f, 612.0f), 0.2f, Random.Range(-3.2f, 2.82f)), Quaternion.Euler(new Vector3(0.0f, -90.0f, 0.0f)), 0);
            }

            if (multiplayerCar == null)
            {
                return;
            }

            multiplayerCar.GetComponent<RCC_CarControllerV3>().canControl = true;

            // set car tag
            multiplayerCar.tag = "Player";

            // to restart the car after crash or rollover, you need to call ReSpawnInPlace() and create a button that calls it for single player;
            // this must be here so the car respawns only when the player presses the R key;
            // setting LoadAssetAsync prevents it from spawning a car upon calling this function.
            canResetCar = false;

            // get the RCC camera and set the player car as the target
            if (FindObjectOfType<RCC_Camera>())
            {
                FindObjectOfType<RCC_Camera>().SetPlayerCar(multiplayerCar);
            }

            // set other cameras

            if (FindObjectOfType<RCC_CustomizerExample>())
            {
                FindObjectOfType<RCC_CustomizerExample>().car = multiplayerCar.GetComponent<RCC_CarControllerV3>();
                FindObjectOfType<RCC_CustomizerExample>().CheckUIs();
            }
        }
    }

    private void ReSpawnInPlace()
    {
        // gets selected car preference from Car Selection Menu and spawns the car upon the player pressing the button
        selectedCarPref = PlayerPrefs.GetInt("selectedCarPref");
        selectedCarIndex = selectedCarPref;

        // this gets other car position and rotation, so the player can respawn in place and not be obnoxious to other players
        RCC_CarControllerV3[] allCars = FindObjectsOfType<RCC_CarControllerV3>();

        // get the position and rotation of the active car
        Vector3 activeCarPosition = new Vector3();
        Quaternion activeCarRotation = new Quaternion();

        if (allCars != null && allCars.Length > 0)
        {
            foreach (RCC_CarControllerV3 car in allCars)
            {
                // The first car with canControl set and externalController clear is taken as the
                // player's car. Its pose becomes the respawn pose.
                if (!car.externalController && car.canControl)
                {
                    activeCarPosition = car.transform.position;
                    activeCarRotation = car.transform.rotation;
                    break;
                }
            }
        }

        // If no such car was found, or the car sits exactly at the origin, the camera's pose is
        // used instead.
        if (activeCarPosition == Vector3.zero && FindObjectOfType<RCC_Camera>()) //Update the position to the current position of your camera if all CarController positions are (0,0,0)
        {
            activeCarPosition = FindObjectOfType<RCC_Camera>().transform.position;
            activeCarRotation = FindObjectOfType<RCC_Camera>().transform.rotation;
        }

        // Clearing the x and z parts of the rotation brings the new car back without the old car's
        // tilt or roll.
        activeCarRotation.x = 0.0f;
        activeCarRotation.z = 0.0f;

        // destroy the player car, but not the other cars in the scene
        for (int i = 0; i < allCars.Length; i++)
        {
            // Uses the same test as the search above, so cars that are externally controlled or
            // cannot be controlled are left in place.
            if (allCars[i].canControl && !allCars[i].externalController)
            {
                Destroy(allCars[i].gameObject);
            }
        }

        // respawn player car where the previous one was
        if (single_Multi_Pref == "SinglePlayer")
        {
            // The car is lifted 0.1 above the old position so that it does not start inside the
            // ground.
            singleCarTransformPosition = activeCarPosition + new Vector3(0.0f, 0.1f, 0.0f);
            singleCarTransformRotation = activeCarRotation;

            Addressables.LoadAssetAsync<GameObject>(playerCarNames[selectedCarIndex]).Completed += op1 => {
                Addressables.InstantiateAsync(playerCarNames[selectedCarIndex]).Completed += op =>
                {
                    singlePlayerCar = op.Result;
                    Addressables.Release(op1); // the instance holds the asset now

                    // set spawn point for car
                    singlePlayerCar.transform.position = singleCarTransformPosition;
                    singlePlayerCar.transform.rotation = singleCarTransformRotation;

                    // set car tag
                    singlePlayerCar.tag = "Player";

                    singlePlayerCar.GetComponent<RCC_CarControllerV3>().canControl = true;

                    // to restart the car after crash or rollover, you need to call ReSpawnInPlace() and create a button that calls it for single player;
                    // this must be here so the car respawns only when the player presses the R key;
                    // setting LoadAssetAsync prevents it from spawning a car upon calling this function.
                    canResetCar = false;

                    // get the RCC camera and set the player car as the target

                    if (FindObjectOfType<RCC_Camera>())
                    {
                        FindObjectOfType<RCC_Camera>().SetPlayerCar(singlePlayerCar);
                    }

                    // set other cameras

                    if (FindObjectOfType<RCC_CustomizerExample>())
                    {
                        FindObjectOfType<RCC_CustomizerExample>().car = singlePlayerCar.GetComponent<RCC_CarControllerV3>();
                        FindObjectOfType<RCC_CustomizerExample>().CheckUIs();
                    }
                };
            };
        }
        else if (single_Multi_Pref == "MultiPlayer")
        {
            multiplayerCar = PhotonNetwork.Instantiate(playerCarNames[selectedCarIndex], activeCarPosition + new Vector3(0.0f, 0.1f, 0.0f), activeCarRotation, 0);

            multiplayerCar.GetComponent<RCC_CarControllerV3>().canControl = true;

            // set car tag
            multiplayerCar.tag = "Player";

            // to restart the car after crash or rollover, you need to call ReSpawnInPlace() and create a button that calls it for single player;
            // this must be here so the car respawns only when the player presses the R key;
            // setting LoadAssetAsync prevents it from spawning a car upon calling this function.
            canResetCar = false;

            // get the RCC camera and set the player car as the target
            if (FindObjectOfType<RCC_Camera>())
            {
                FindObjectOfType<RCC_Camera>().SetPlayerCar(multiplayerCar);
            }

            // set other cameras

            if (FindObjectOfType<RCC_CustomizerExample>())
            {
                FindObjectOfType<RCC_CustomizerExample>().car = multiplayerCar.GetComponent<RCC_CarControllerV3>();
                FindObjectOfType<RCC_CustomizerExample>().CheckUIs();
            }
        }
    }

    // allows player to respawn either in place or at the spawn point
    public void ResetOrSpawnCar()
    {
        // Both release and respawn are skipped while a reset is cooling down.
        if (canResetCar)
        {
            canResetCar = false;

            if (single_Multi_Pref == "SinglePlayer")
            {
                // ReleaseInstance applies only to objects created by
                // Addressables.InstantiateAsync, which is how the single player car is made.
                Addressables.ReleaseInstance(singlePlayerCar);
            }
            else if (single_Multi_Pref == "MultiPlayer")
            {
                // This removes the networked car for all clients. The caller must own the car or
                // be the master client.
                PhotonNetwork.Destroy(multiplayerCar);
            }

            ReSpawnInPlace();
        }
    }

    /// <summary>
    /// Same gate as ResetOrSpawnCar, but the car goes to a random point in the scene's start zone
    /// instead of staying where it was.
    /// </summary>
    public void ResetOrSpawnCarToStart()
    {
        if (canResetCar)
        {
            canResetCar = false;

            if (single_Multi_Pref == "SinglePlayer")
            {
                Addressables.ReleaseInstance(singlePlayerCar);
            }
            else if (single_Multi_Pref == "MultiPlayer")
            {
                PhotonNetwork.Destroy(multiplayerCar);
            }

            SpawnToStart();
        }
    }

    private void CanResetCar()
    {
        canResetCar = true;
    }

    private void Update()
    {
        // if player is focused on input field or text chat, disable other key bindings

        if (messageInputField.isFocused || loginInputField.isFocused || channelNameInputField.isFocused)
        {
            areInputFieldsFocused = true;
        }
        else
        {
            areInputFieldsFocused = false;
        }

        // SET KEYS TO GIVE PLAYERS CONTROL OF RESET CAR/SPAWN IN PLACE AND SPAWN TO START POINT
        if (Input.GetKeyUp(KeyCode.R) && !areInputFieldsFocused)
        {
            ResetOrSpawnCar();
        }

        if (Input.GetKeyUp(KeyCode.B) && !areInputFieldsFocused)
        {
            ResetOrSpawnCarToStart();
        }
    }

    private void OnDisable()
    {
        // empty function, but useful if you need everything reset on destruction.
    }

    ///////////////////////////////// PHOTON FUNCTIONS BEGIN /////////////////////////////////

    public void OnGUI()
    {
        GUI.skin = Skin;

        // The overlay is drawn only while inside a room. PhotonNetwork.room is read below and
        // needs a joined room.
        if (PhotonNetwork.connectionStateDetailed != ClientState.Joined)
        {
            return;
        }

        GUILayout.Space(10);

        // Leaving the room triggers OnLeftRoom, which loads the menu scene.
        if (GUILayout.Button("Return to Lobby"))
        {
            PhotonNetwork.LeaveRoom();
        }

        // GuiRect is anchored 190 px from the right edge and 250 px down, 182 × 400 in size. For
        // example, a width of 1920 gives x = 1730.
        GUILayout.BeginArea(GuiRect);
        GUILayout.Label("Room: " + PhotonNetwork.room.Name);

        int playerCount = PhotonNetwork.playerList.Length;
        GUILayout.Label(playerCount + " players in room.");

        GUILayout.Label("You: " + PhotonNetwork.playerName);
        foreach (PhotonPlayer otherPlayer in PhotonNetwork.otherPlayers)
        {
            GUILayout.Label(otherPlayer.ToString());
        }

        GUILayout.EndArea();
    }

    public void OnMasterClientSwitched(PhotonPlayer player)
    {
        Debug.Log("OnMasterClientSwitched: " + player);

        string message;
        // A chat line is added only when an InRoomChat component sits on this same GameObject.
        // Otherwise the switch is only logged.
        InRoomChat chatComponent = GetComponent<InRoomChat>();  // if we find a InRoomChat component, we print out a short message

        if (chatComponent != null)
        {
            // to check if this client is the new master...
            if (player.IsLocal)
            {
                message = "You are Master Client now.";
            }
            else
            {
                message = player.NickName + " is Master Client now.";
            }

            chatComponent.AddLine(message);
        }
    }

    public void OnJoinedRoom() // currently not used, but if in a static game map, spawning initial car
    {
    }

    public void OnLeftRoom()
    {
        SceneManager.LoadScene(NetworkMenu.SceneNameMenu);
    }

    public void OnDisconnectedFromPhoton()
    {
        SceneManager.LoadScene(NetworkMenu.SceneNameMenu);
    }

    public void OnPhotonInstantiate(PhotonMessageInfo info)
    {
        Debug.Log("OnPhotonInstantiate " + info.sender);    // you could use this info to store this or react
    }

    public void OnPhotonPlayerConnected(PhotonPlayer player) // currently not used, but if in a static game map, this keeps track of other players in the game
    {
        Debug.Log("OnPhotonPlayerConnected: " + player);
    }

    // this method is called on all clients when a player disconnects.
    // when this is called, you might want to check the op: NormalMatch would usually remove the player's GameObject

    public void OnPhotonPlayerDisconnected(PhotonPlayer player)
    {
        Debug.Log("OnPlayerDisconnected: " + player);
    }

    public void OnFailedToConnectToPhoton()
    {
        Debug.Log("OnFailedToConnectToPhoton");

        SceneManager.LoadScene(NetworkMenu.SceneNameMenu);
    }
    
    ///////////////////////////////// PHOTON FUNCTIONS END ///////////////////////////////////

    ///////////////////////////////// SELECT B.O.R.I.S. BEGIN ////////////////////////////////

    public void SelectBehavior(int index)
    {
        // Only 0, 1 and 2 mean something to InitBehavior. Any other index makes it do nothing.
        selectedBehaviorIndex = index;
    }

    public void InitBehavior()
    {
        // The choice is written to RCC_Settings and saved as "CarBehaviorTypePref" (0 = Racing, 1
        // = Drift, 2 = SemiArcade). The car is then respawned in place so the new handling
        // applies. That respawn still obeys the reset cooldown, so a choice made during the
        // cooldown changes the setting without respawning the car.
        switch (selectedBehaviorIndex)
        {
            // Racing (Default)
            case 0:
                RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Racing;
                PlayerPrefs.SetInt("CarBehaviorTypePref", 0);

                // reset car upon selecting behavior to properly readjust
                ResetOrSpawnCar();
                break;

            // Semi (Drifty)
            case 1:
                RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Drift;
                PlayerPrefs.SetInt("CarBehaviorTypePref", 1);

                // reset car upon selecting behavior to properly readjust
                ResetOrSpawnCar();
                break;

            // Semi
            case 2:
                RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;
                PlayerPrefs.SetInt("CarBehaviorTypePref", 2);

                // reset car upon selecting behavior to properly readjust
                ResetOrSpawnCar();
                break;
        }
    }

    ///////////////////////////////// SELECT B.O.R.I.S. END ////////////////////////////////

    public void RestartScene()
    {
        // Reloads by build index, so the same scene comes back with a fresh spawn.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    // align UI elements such as speedometer to the bottom right of the screen for use with 2 players using RCC's click split screen function
    private void AlignToRight()
    {
        // Recomputed on every call because Screen.width can change while running.
        GuiRect = new Rect(Screen.width - 190, 250, 182, 400);
    }

    public void Quit()
    {
        Application.Quit(); // close the game, used when using a menu prefab
    }
}

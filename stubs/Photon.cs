// Stand-in for Photon Unity Networking (classic API) and its in-room chat, written from how src/
// calls it. A game's server is not rebuilt: everything happens in this one process. The host
// connects and joins a room with other players; networked objects are built from the Addressables
// table; an RPC reaches this object and the other players' copies of it (objects with the same
// view id that are not mine), and a buffered one reaches a copy made later.
using System;
using System.Collections.Generic;
using System.Reflection;
using ExitGames.Client.Photon;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace ExitGames.Client.Photon
{
    public enum ClientState
    {
        Disconnected,
        ConnectedToMaster,
        Joined
    }
}

namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
    }
}

[AttributeUsage(AttributeTargets.Method)]
public class PunRPCAttribute : Attribute
{
}

public enum PhotonTargets
{
    AllBuffered,
    OthersBuffered
}

public class PhotonPlayer
{
    public string NickName;
    public bool IsLocal;

    public override string ToString()
    {
        return NickName;
    }
}

public class PhotonMessageInfo
{
    public PhotonPlayer sender;
}

public class Room
{
    public string Name;
}

public static class PhotonNetwork
{
    public static bool connected;
    public static ClientState connectionStateDetailed;
    public static Room room;
    public static string playerName = "";
    public static PhotonPlayer[] playerList = new PhotonPlayer[0];
    public static PhotonPlayer[] otherPlayers = new PhotonPlayer[0];

    static int lastViewID;
    // What the server keeps for copies made later; the host can read what was sent.
    public static readonly List<(int viewID, string methodName, object[] parameters)> bufferedRPCs = new List<(int, string, object[])>();

    // The host's side: connects and joins the room, as the lobby would.
    public static void ConnectAndJoinRoom(string roomName, string localPlayerName, params string[] otherPlayerNames)
    {
        connected = true;
        connectionStateDetailed = ClientState.Joined;
        room = new Room { Name = roomName };
        playerName = localPlayerName;
        otherPlayers = Array.ConvertAll(otherPlayerNames, n => new PhotonPlayer { NickName = n });
        playerList = new PhotonPlayer[otherPlayers.Length + 1];
        playerList[0] = new PhotonPlayer { NickName = localPlayerName, IsLocal = true };
        otherPlayers.CopyTo(playerList, 1);
    }

    // Built at the pose with a new view id owned by this client, before its OnEnable runs.
    public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, int group)
    {
        if (connectionStateDetailed != ClientState.Joined)
        {
            UnityEngine.Debug.Log("PhotonNetwork.Instantiate needs a joined room: " + prefabName);
            return null;
        }
        GameObject instance = Addressables.prefabs[prefabName]();
        instance.transform.position = position;
        instance.transform.rotation = rotation;
        PhotonView view = instance.GetComponent<PhotonView>();
        view.viewID = ++lastViewID;
        view.isMine = true;
        instance.SetActive(true);
        return instance;
    }

    public static void Destroy(GameObject targetGo)
    {
        UnityEngine.Object.Destroy(targetGo);
    }

    // Left in the next frame, as the answer would come from the server.
    public static void LeaveRoom()
    {
        EngineHost.nextFrame.Add(() =>
        {
            connectionStateDetailed = ClientState.ConnectedToMaster;
            room = null;
            SendMonoMessage("OnLeftRoom");
        });
    }

    // Calls the named callback on every active MonoBehaviour that has it. The host sends those
    // that have no cause in this process, such as a failed connection or a new master client.
    public static void SendMonoMessage(string methodName, params object[] parameters)
    {
        foreach (UnityEngine.MonoBehaviour behaviour in UnityEngine.Object.FindObjectsOfType<UnityEngine.MonoBehaviour>())
            behaviour.Call(methodName, parameters);
    }

    internal static void Reset()
    {
        connected = false;
        connectionStateDetailed = ClientState.Disconnected;
        room = null;
        playerName = "";
        playerList = new PhotonPlayer[0];
        otherPlayers = new PhotonPlayer[0];
        lastViewID = 0;
        bufferedRPCs.Clear();
    }
}

public class PhotonView : Photon.MonoBehaviour
{
    public int viewID;
    public bool isMine;

    public static PhotonView Get(Component component)
    {
        return component.GetComponent<PhotonView>();
    }

    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        PhotonNetwork.bufferedRPCs.Add((viewID, methodName, parameters));
        if (target == PhotonTargets.AllBuffered)
            Execute(methodName, parameters);
        foreach (PhotonView copy in FindObjectsOfType<PhotonView>())
            if (copy != this && copy.viewID == viewID && !copy.isMine)
                copy.Execute(methodName, parameters);
    }

    // A copy made later receives the buffered calls.
    void Start()
    {
        if (isMine)
            return;
        foreach ((int id, string methodName, object[] parameters) in PhotonNetwork.bufferedRPCs.ToArray())
            if (id == viewID)
                Execute(methodName, parameters);
    }

    void Execute(string methodName, object[] parameters)
    {
        foreach (Component component in gameObject.components.ToArray())
            if (component is UnityEngine.MonoBehaviour behaviour)
            {
                MethodInfo method = behaviour.FindMethod(methodName);
                if (method != null && method.IsDefined(typeof(PunRPCAttribute)))
                    behaviour.Call(method, parameters);
            }
    }
}

public class InRoomChat : Photon.MonoBehaviour
{
    public readonly List<string> messages = new List<string>();

    public void AddLine(string newLine)
    {
        messages.Add(newLine);
    }
}

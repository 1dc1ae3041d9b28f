using UnityEngine;

/// <summary>
/// The lobby's menu. The race returns to its scene when the player leaves the room or the
/// connection is lost.
/// </summary>
public class NetworkMenu : MonoBehaviour
{
    public const string SceneNameMenu = "MCM_Lobby";
}

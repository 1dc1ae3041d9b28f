using UnityEngine;
using Xunit;

// The stand-ins keep static state, so tests run one at a time and each starts from a reset.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
    protected EngineTest()
    {
        EngineHost.Reset();
        MCM_SpawnPlayerCar.canResetCar = true;
    }

    // The race scene of the example; online, after joining a room as the lobby would.
    protected static MCM_SpawnPlayerCar Race(string mode, string sceneName = "MCM_Scene2Game", int carIndex = 5)
    {
        if (mode == "MultiPlayer")
            RaceScene.JoinRoom();
        return RaceScene.Build(mode, sceneName, carIndex);
    }

    protected static GameObject PlayerCar()
    {
        return Object.FindObjectOfType<RCC_Camera>().playerCar;
    }

    // Another player's copy of a networked car: the same prefab and view id, not mine.
    protected static GameObject CopyOf(GameObject car)
    {
        GameObject copy = UnityEngine.AddressableAssets.Addressables.prefabs[car.name]();
        copy.GetComponent<PhotonView>().viewID = car.GetComponent<PhotonView>().viewID;
        copy.SetActive(true);
        return copy;
    }
}

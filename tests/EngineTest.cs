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
}

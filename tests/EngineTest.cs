using UnityEngine;
using Xunit;

// The stand-in keeps the engine's state in statics: one test at a time, each on a new player.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
    protected EngineTest() { Player.Reset(); }

    protected static GameObject Car() { return GameObject.FindGameObjectWithTag("MyCar"); }

    /// <summary>The garage as the example loads it, started and with its first car shown.</summary>
    protected static GarageScene Garage(bool keepSave = false)
    {
        GarageScene scene = GarageScene.Load();
        scene.cars.deletepre = !keepSave;
        Player.Run(1.1f);
        return scene;
    }
}

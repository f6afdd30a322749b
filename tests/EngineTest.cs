using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Base of the tests: an empty scene and fresh data folders for each test.
public abstract class EngineTest : IDisposable
{
    protected readonly string Root = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

    protected EngineTest()
    {
        EngineLoop.Reset();
        Application.persistentDataPath = Path.Combine(Root, "persistent");
        Application.streamingAssetsPath = Path.Combine(Root, "streaming");
        Directory.CreateDirectory(Application.persistentDataPath);
        Directory.CreateDirectory(Application.streamingAssetsPath);
    }

    public virtual void Dispose()
    {
        EngineLoop.Reset();
        try { Directory.Delete(Root, true); } catch (IOException) { }
    }

    protected static Startup Boot()
    {
        return new GameObject("Startup").AddComponent<Startup>();
    }

    protected static void Frames(int count, float deltaTime = 0.1f)
    {
        for (int i = 0; i < count; i++) EngineLoop.Tick(deltaTime);
    }

    // Sets a private static field, for caches that the game keeps for the whole process.
    protected static void SetStatic(Type type, string field, object value)
    {
        type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, value);
    }
}

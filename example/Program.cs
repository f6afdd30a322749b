// The start. The game is engine-hosted: the engine creates its components and drives their
// lifecycle. This program does that part and no more: it sets the engine stand-in's data folders,
// creates the boot object with Startup, runs a few frames with EngineLoop.Tick and prints what ran.
using System;
using System.IO;
using System.Threading;
using UnityEngine;

string root = Path.Combine(Path.GetTempPath(), "game-example");
Application.persistentDataPath = Path.Combine(root, "persistent");
Application.streamingAssetsPath = Path.Combine(root, "streaming");
Directory.CreateDirectory(Application.persistentDataPath);
Directory.CreateDirectory(Application.streamingAssetsPath);

var boot = new GameObject("Startup");
boot.AddComponent<Startup>();
Console.WriteLine("booted: Startup.Instance on '" + Startup.Instance.name + "', tip layer '" + Startup.Instance.TopSystemTip.name + "'");

int mainThread = Environment.CurrentManagedThreadId;
var worker = new Thread(() => Startup.Instance.AddMainThreadCallback(() =>
    Console.WriteLine("a worker thread's callback ran in frame " + Time.frameCount + ", on the main thread: " + (Environment.CurrentManagedThreadId == mainThread))));
worker.Start();
worker.Join();

for (int i = 0; i < 3; i++)
{
    EngineLoop.Tick(1f / 30f);
    Console.WriteLine("frame " + Time.frameCount + " ran, time " + Time.time.ToString("F3") + " s");
}
Console.WriteLine("app channel: " + AppVerToolStart.GetAppChannel() + ", network: " + StartupUtils.NetType);

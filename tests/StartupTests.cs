/*
 * Checks that Startup.AddMainThreadCallback, called from a worker thread, only queues its
 * callback, which then runs during the next EngineLoop.Tick on the thread doing the ticking.
 */
using System;
using System.Threading;
using UnityEngine;
using Xunit;

public class StartupTests : EngineTest
{
    [Fact]
    public void CallbackFromAnotherThreadRunsOnTheNextTickOnTheTickingThread()
    {
        Startup startup = Boot();
        int tickThread = Environment.CurrentManagedThreadId;
        int ranOn = -1;
        var worker = new Thread(() => startup.AddMainThreadCallback(() => ranOn = Environment.CurrentManagedThreadId));
        worker.Start();
        worker.Join();
        // The worker has finished, so the callback is queued but has not run yet.
        Assert.Equal(-1, ranOn);

        EngineLoop.Tick(0.1f);

        Assert.Equal(tickThread, ranOn);
        Assert.Same(startup, Startup.Instance);
    }
}

/*
 * Checks Loom against the EngineLoop frame pump: queued actions run on the main thread only when a
 * frame runs, delayed ones wait for game time, RunAsync caps live workers, and the one-action
 * queue keeps a per-frame budget.
 */
using System;
using System.Threading;
using UnityEngine;
using Xunit;

namespace Tests
{
    [Collection("Engine")]
    public class LoomTests
    {
        public LoomTests()
        {
            // Each test starts on a fresh loop with Loom set up on it.
            EngineLoop.Reset();
            Loom.Initialize();
        }

        [Fact]
        public void ANewSceneGetsItsOwnDispatcher()
        {
            // Resetting without a new Initialize still expects Loom to work.
            EngineLoop.Reset();
            bool ran = false;
            Loom.QueueOnMainThread(() => ran = true);
            EngineLoop.Frame();
            Assert.True(ran);
        }

        [Fact]
        public void WorkerActionRunsOnMainThreadNextFrame()
        {
            int main = Thread.CurrentThread.ManagedThreadId, ranOn = 0;
            var worker = new Thread(() => Loom.QueueOnMainThread(() => ranOn = Thread.CurrentThread.ManagedThreadId));
            worker.Start();
            worker.Join();
            // Nothing may run on the worker or during Join; only the frame runs the action.
            Assert.Equal(0, ranOn);
            EngineLoop.Frame();
            Assert.Equal(main, ranOn);
        }

        [Fact]
        public void DelayedActionWaitsForTime()
        {
            EngineLoop.Frame();
            float due = Time.time + 0.2f;
            float ranAt = -1;
            Loom.QueueOnMainThread(() => ranAt = Time.time, 0.2f);
            for (int i = 0; i < 20 && ranAt < 0; i++)
                EngineLoop.Frame();
            // If time starts at 1.0 and each frame adds 0.05, due is 1.2, so a run at 1.2 passes
            // and one at 1.25 fails; the 1e-4 margin absorbs float rounding.
            Assert.True(ranAt >= due - 1e-4f && ranAt < due + Time.deltaTime);
        }

        [Fact]
        public void RunAsyncCapsThreadsAndQueuesTheRest()
        {
            int saved = Loom.maxThreads, running = 0, most = 0, done = 0;
            Loom.maxThreads = 2;
            var gate = new ManualResetEvent(false);
            try
            {
                for (int i = 0; i < 3; i++)
                    Loom.RunAsync(() =>
                    {
                        int now = Interlocked.Increment(ref running);
                        // Math.Max here is a read-modify-write, so the peak is kept under a lock.
                        lock (gate) most = Math.Max(most, now);
                        gate.WaitOne();
                        Interlocked.Decrement(ref running);
                        Interlocked.Increment(ref done);
                    });
                for (int i = 0; i < 500 && running < 2; i++)
                    Thread.Sleep(10);
                // The extra wait gives a third worker time to show up, if one started, before
                // running is checked.
                Thread.Sleep(100);
                Assert.Equal(2, running);
                gate.Set();
                for (int i = 0; i < 100 && done < 3; i++)
                {
                    EngineLoop.Frame();
                    Thread.Sleep(10);
                }
                Assert.Equal(3, done);
                Assert.Equal(2, most);
            }
            finally
            {
                // maxThreads is static, so it is restored even when an assert fails.
                Loom.maxThreads = saved;
            }
        }

        [Fact]
        public void OneActionQueueKeepsItsBudgetAndRunsAtLeastOne()
        {
            int ran = 0;
            for (int i = 0; i < 3; i++)
                Loom.QueueOnOneAction(() => { Thread.Sleep(5); ran++; });
            EngineLoop.Frame();
            // Each action sleeps 5 ms and spends the budget, yet one still runs.
            Assert.Equal(1, ran);
            for (int i = 0; i < 50; i++)
                Loom.QueueOnOneAction(() => ran++);
            EngineLoop.Frames(3);
            // 53 means both leftovers and all 50 quick actions ran within three frames.
            Assert.Equal(53, ran);
            // With true the action runs at once, with no frame.
            Loom.QueueOnOneAction(() => ran = -1, true);
            Assert.Equal(-1, ran);
        }
    }
}

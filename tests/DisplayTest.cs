using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using UltraDMD;
using Xunit;

// The tests share Program.draw and standard output, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests that play scenes through a DMDQueue: reads what the XDMD stand-in writes on
/// standard output, and ends the queue's worker thread after each test.
/// </summary>
public abstract class DisplayTest : IDisposable
{
    readonly StringWriter _output = new StringWriter();
    protected readonly DMDQueue _queue = new DMDQueue();

    protected DisplayTest()
    {
        Console.SetOut(_output);
    }

    public void Dispose()
    {
        _queue.Exit();
    }

    protected string Output
    {
        get { lock (Console.Out) return _output.ToString(); }
    }

    protected int Count(string line)
    {
        return Output.Split('\n').Count(l => l.Trim() == line);
    }

    protected void Play(params DisplayScene[] scenes)
    {
        foreach (DisplayScene scene in scenes)
        {
            DisplayScene queued = scene;
            _queue.Enqueue(ref queued);
        }
    }

    protected static DisplayScene Text(string id, string textTop, int pauseTime)
    {
        DisplayScene scene = new DisplaySceneText(textTop, "", pauseTime);
        scene.SetId(id);
        return scene;
    }

    protected void WaitFor(string text)
    {
        Assert.True(Until(() => Output.Contains(text)), "not drawn: " + text + "\n" + Output);
    }

    protected void WaitWhileAnimating()
    {
        Assert.True(Until(() => !_queue.IsSceneAnimating()), "still animating\n" + Output);
    }

    static bool Until(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            if (watch.ElapsedMilliseconds > 15000) return false;
            Thread.Sleep(10);
        }
        return true;
    }
}

/*
 * Drives the scene queue through the shared display test base: scenes are played, the console
 * lines written by the renderer are searched for drawn text, and the asserts pin down play order,
 * the end of the worker, cancelling by id, clearing and modifying.
 */
using System.Threading;
using UltraDMD;
using Xunit;

public class DMDQueueTests : DisplayTest
{
    [Fact]
    public void ScenesPlayOneAtATimeInOrderAndExitEndsTheWorker()
    {
        Play(Text("1", "FIRST", 300), Text("2", "SECOND", 300));
        Assert.True(_queue.IsSceneAnimating());
        // While FIRST is showing, SECOND has not yet been drawn, so only one scene plays at a
        // time.
        WaitFor("\"FIRST\"");
        Assert.DoesNotContain("\"SECOND\"", Output);

        WaitWhileAnimating();
        Assert.True(Output.IndexOf("\"FIRST\"") < Output.IndexOf("\"SECOND\""));

        // After Exit a scene played later is never drawn, even after waiting three times its
        // length.
        _queue.Exit();
        Thread.Sleep(100);
        Play(Text("3", "LATE", 100));
        Thread.Sleep(300);
        Assert.DoesNotContain("\"LATE\"", Output);
    }

    [Fact]
    public void CancelByIdClearQueueAndCancelCurrent()
    {
        Play(Text("a", "A", 20000), Text("b", "B", 20000), Text("c", "C", 20000));
        WaitFor("\"A\"");
        _queue.CancelCurrent("b");   // the head of the queue has that id: dropped, A plays on
        Thread.Sleep(100);
        _queue.CancelCurrent("a");   // the playing scene has that id: it ends and C plays
        WaitFor("\"C\"");

        Play(Text("d", "D", 200), Text("e", "E", 200));
        // C, lasting 20000, is still playing, so D and E wait in the queue and ClearQueue drops
        // them unseen.
        _queue.ClearQueue();
        Play(Text("f", "F", 200));
        Thread.Sleep(100);
        // With no id, CancelCurrent ends the playing C so that F, queued after the clear, gets
        // shown.
        _queue.CancelCurrent();
        WaitWhileAnimating();
        Assert.Contains("\"F\"", Output);
        Assert.DoesNotContain("\"B\"", Output);
        Assert.DoesNotContain("\"D\"", Output);
        Assert.DoesNotContain("\"E\"", Output);
    }

    [Fact]
    public void ModifyChangesOnlyThePlayingSceneWithThatId()
    {
        Play(Text("t", "TOP", 20000), Text("t", "QUEUED", 200));
        WaitFor("\"TOP\"");
        // No playing scene has this id, so nothing changes and WRONG is never drawn.
        _queue.Modify("other", "WRONG", "ID");
        _queue.Modify("t", "NEW TOP", "NEW BOTTOM");
        WaitFor("\"NEW BOTTOM\"");

        _queue.Modify("t", "LAST", "TEXT", 0);
        WaitWhileAnimating();
        Assert.DoesNotContain("\"WRONG\"", Output);
        // QUEUED shares the id t yet is drawn exactly once with its own text, so Modify changed
        // only the scene that was playing.
        Assert.Equal(1, Count("Font.Draw \"QUEUED\" at 46,7 brightness 15 on 128x32"));
        Assert.Contains("\"LAST\"", Output);
    }
}

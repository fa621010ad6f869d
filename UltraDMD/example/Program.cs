using System;
using System.Threading;
using UltraDMD;
using XDMD;

namespace UltraDMD.Example
{
    /// <summary>
    /// Does what a game's script does with the queue: enqueues a text scene and a scrolling-credits
    /// scene, modifies the playing one, cancels it by id, and waits until the credits have played.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            DMDQueue queue = new DMDQueue();
            DisplayScene text = new DisplaySceneText("GAME OVER", "PLAYER 1", 5000);
            text.SetId("text");
            DisplayScene credits = new DisplaySceneScrollingCredits(null, new string[] { "CREDITS", "CODE", "ART" }, 15,
                Device.AnimationType.SlideUp, 2000, Device.AnimationType.None, (int)enumStretchMode.VIDEOSTRETCH_NONE);
            credits.SetId("credits");
            queue.Enqueue(ref text);
            queue.Enqueue(ref credits);

            Thread.Sleep(500);
            Console.WriteLine("example: Modify text");
            queue.Modify("text", "HIGH SCORE", "1,000,000");
            Thread.Sleep(500);
            Console.WriteLine("example: CancelCurrent text");
            queue.CancelCurrent("text");

            while (queue.IsSceneAnimating())
            {
                Thread.Sleep(50);
            }
            queue.Exit();
        }
    }
}

using System;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;

namespace UltraDMD
{
    /// <summary>
    /// The program's start: the display that every scene draws on, the program's own images, and a
    /// run that plays the splash screen.
    /// </summary>
    public class Program
    {
        public static XDMD.Device draw = new XDMD.Device();

        static ResourceManager _images = new ResourceManager("UltraDMD.Resources", typeof(Program).Assembly);

        public static Bitmap GetImageByName(string name)
        {
            return (Bitmap)_images.GetObject(name);
        }

        public static void Main()
        {
            DMDQueue queue = new DMDQueue();
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            DisplayScene splash = new DisplaySplashScreen(version.Major, version.Minor, version.Build);
            queue.Enqueue(ref splash);
            while (queue.IsSceneAnimating())
            {
                Thread.Sleep(50);
            }
            queue.Exit();
        }
    }
}

using System;
using System.Drawing;
using B2S_V231.My.Resources;

namespace B2S_V231.Example
{
    /// <summary>
    /// Loads the ten reel-digit images and prints each name with the image's size.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Bitmap[] images = { Resources.EM0, Resources.EM1, Resources.EM2, Resources.EM3, Resources.EM4,
                                Resources.EM5, Resources.EM6, Resources.EM7, Resources.EM8, Resources.EM9 };
            for (int i = 0; i < images.Length; i++)
            {
                Console.WriteLine("EM{0}: {1}x{2}", i, images[i].Width, images[i].Height);
            }
        }
    }
}

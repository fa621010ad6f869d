/*
 * Plays a one-time splash scene on the shared drawing device: two images plus a version line and a
 * credit line. On its first call, Show starts all four transitions and returns false, so the queue
 * keeps the scene running. The queue calls Show again only after the transitions have stopped, and
 * that second call returns true to end the scene. Each transition has its own entry animation,
 * exit animation and speed. The two images and the font are loaded by name from the program.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using XDMD;

namespace UltraDMD
{
    public class DisplaySplashScreen : DisplayScene
    {
        int _majorVersion = 0;
        int _minorVersion = 0;
        int _buildNumber = 0;
        /// <summary>
        /// Counts calls to Show; any value above 0 means the transitions have already been started.
        /// </summary>
        int _step = 0;
     
        public DisplaySplashScreen(int majorVersion, int minorVersion, int buildNumber)
        {
            _majorVersion = majorVersion;
            _minorVersion = minorVersion;
            _buildNumber = buildNumber;
            _step = 0;
        }

        public override bool Show()
        {
            if (_step > 0)
            {
                return true;
            }
            _step++;

            try
            {
                System.Drawing.Bitmap bmpUltraDMD = Program.GetImageByName("UltraDMDXSm");
                System.Drawing.Bitmap bmpPeepi = Program.GetImageByName("PeepiXSm");

                XDMD.Surface ultraDMDBmp = new XDMD.Surface(bmpUltraDMD, Program.draw);
                XDMD.Surface peepiBmp = new XDMD.Surface(bmpPeepi, Program.draw);
                XDMD.Font f = new XDMD.Font(Program.GetImageByName("f4by5"), Program.draw);

                // For example, 1, 2 and 345 give "v1.2.345".
                string version = string.Format("v{0}.{1}.{2}", _majorVersion, _minorVersion, _buildNumber);

                // The logo rectangle is 128 by 32 and is placed 5 pixels above the top edge. The
                // small image that follows sits at x 8 and is 21 pixels wide.
                Program.draw.TransitionSurface(ultraDMDBmp,
                                        new System.Drawing.Rectangle(0, -5, 128, 32),
                                        Device.AnimationType.DISSOLVE,
                                        Device.AnimationType.STAY,
                                        Device.AnimationSpeed.MEDIUM,
                                        220,
                                        Device.AnimationType.FADE_OUT,
                                        Device.AnimationType.STAY,
                                        Device.AnimationSpeed.MEDIUM);

                Program.draw.TransitionSurface(peepiBmp,
                                        new System.Drawing.Rectangle(8, 0, 21, 32),
                                        Device.AnimationType.FLY_LEFT_SHORT,
                                        Device.AnimationType.STAY,
                                        Device.AnimationSpeed.SLOW,
                                        190,
                                        Device.AnimationType.FLY_RIGHT_SHORT,
                                        Device.AnimationType.STAY,
                                        Device.AnimationSpeed.SLOW);

                // Both text lines use the same font object f. The version line is placed at 54, 20
                // and the credit line at 44, 26, given as the two numbers after the text.
                Program.draw.TransitionFont(f,
                                        version,
                                        54,
                                        20,
                                        Device.AnimationType.FLY_LEFT_SHORT,
                                        Device.AnimationType.STAY,
                                        Device.AnimationSpeed.SLOW,
                                        220,
                                        Device.AnimationType.FLY_RIGHT_SHORT,
                                        Device.AnimationType.STAY,
                                        Device.AnimationSpeed.SLOW);

                Program.draw.TransitionFont(f,
                                        "powered by XDMD",
                                        44,
                                        26,
                                        Device.AnimationType.FLY_UP,
                                        Device.AnimationType.STAY,
                                        Device.AnimationSpeed.FAST,
                                        180,
                                        Device.AnimationType.FLY_DOWN,
                                        Device.AnimationType.STAY,
                                        Device.AnimationSpeed.FAST);
            }
            catch(System.Exception e)
            {
                throw e;
            }
 
            // Returning false keeps the scene in the queue's frame loop while the transitions
            // play.
            return false;
        }
    }
}

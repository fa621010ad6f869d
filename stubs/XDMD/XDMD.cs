// Stand-in for the XDMD display library, a renderer that can't be had here. It opens no window and
// draws no pixels: each drawing call writes one line on standard output, naming its arguments, and
// a transition only counts its frames down, one for each RenderWait.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;

namespace XDMD
{
    /// <summary>
    /// Device keeps a lock-guarded list of the frames left in each started transition, so starting
    /// transitions and calling RenderWait from different threads don't race; the state reads as
    /// playing until every entry has reached zero and been removed. A transition's total is its in
    /// and out animation frames, zero for None, plus the hold. Surface and Font only record sizes,
    /// and Font measures text as its length times a cell one ninety-sixth of the bitmap's width.
    /// </summary>
    public class Device
    {
        public enum PlayState { PLAY_STATE_STOP, PLAY_STATE_PLAY }

        public enum AnimationType { None, SlideUp, SlideDown, DISSOLVE, STAY, FADE_OUT, FLY_LEFT_SHORT, FLY_RIGHT_SHORT, FLY_UP, FLY_DOWN }

        public enum AnimationSpeed { SlowMedium, VeryFast, Medium, MEDIUM, SLOW, FAST }

        // Frames that one animation lasts, in the order of AnimationSpeed.
        static readonly int[] _framesOfSpeed = { 24, 4, 16, 16, 32, 8 };

        // Frames left of each transition that is playing.
        readonly List<int> _transitions = new List<int>();

        public PlayState SurfaceFontTransitionState
        {
            get
            {
                lock (_transitions)
                {
                    return _transitions.Count > 0 ? PlayState.PLAY_STATE_PLAY : PlayState.PLAY_STATE_STOP;
                }
            }
        }

        public void TransitionSurface(Surface surface, Rectangle rect, AnimationType animateIn, AnimationType animateInAfter, AnimationSpeed speedIn, int hold, AnimationType animateOut, AnimationType animateOutAfter, AnimationSpeed speedOut)
        {
            StartTransition(string.Format("TransitionSurface {0}x{1} to {2}", surface._width, surface.Height, rect), animateIn, animateInAfter, speedIn, hold, animateOut, animateOutAfter, speedOut);
        }

        public void TransitionFont(Font font, string text, int x, int y, AnimationType animateIn, AnimationType animateInAfter, AnimationSpeed speedIn, int hold, AnimationType animateOut, AnimationType animateOutAfter, AnimationSpeed speedOut)
        {
            StartTransition(string.Format("TransitionFont \"{0}\" at {1},{2}", text, x, y), animateIn, animateInAfter, speedIn, hold, animateOut, animateOutAfter, speedOut);
        }

        void StartTransition(string what, AnimationType animateIn, AnimationType animateInAfter, AnimationSpeed speedIn, int hold, AnimationType animateOut, AnimationType animateOutAfter, AnimationSpeed speedOut)
        {
            int frames = FramesOf(animateIn, speedIn) + hold + FramesOf(animateOut, speedOut);
            Console.WriteLine("{0} in {1}/{2} {3}, hold {4}, out {5}/{6} {7}: {8} frames", what, animateIn, animateInAfter, speedIn, hold, animateOut, animateOutAfter, speedOut, frames);
            lock (_transitions)
            {
                _transitions.Add(frames);
            }
        }

        static int FramesOf(AnimationType animation, AnimationSpeed speed)
        {
            return animation == AnimationType.None ? 0 : _framesOfSpeed[(int)speed];
        }

        public void RenderWait()
        {
            Thread.Sleep(1000 / 60);
            lock (_transitions)
            {
                for (int i = 0; i < _transitions.Count; i++)
                {
                    _transitions[i]--;
                }
                _transitions.RemoveAll(frames => frames <= 0);
            }
        }

        public void Clear()
        {
            Console.WriteLine("Clear");
        }

        public void StopVideo()
        {
            Console.WriteLine("StopVideo");
        }
    }

    public class Surface
    {
        internal int _width;

        public Surface(Bitmap bitmap, Device device) : this(bitmap.Width, bitmap.Height, device)
        {
        }

        public Surface(string fileName, Device device)
        {
            using (Bitmap picture = new Bitmap(fileName))
            {
                _width = picture.Width;
                Height = picture.Height;
            }
        }

        public Surface(int width, int height, Device device)
        {
            _width = width;
            Height = height;
        }

        public bool IsClearBackground { get; set; }

        public int Height { get; private set; }

        public void draw(int x, int y)
        {
            Console.WriteLine("draw {0}x{1} at {2},{3}", _width, Height, x, y);
        }
    }

    public class Font
    {
        // The font bitmap holds the 96 printable ASCII characters in one row of cells of equal width.
        readonly Size _cell;

        public Font(Bitmap bitmap, Device device)
        {
            _cell = new Size(bitmap.Width / 96, bitmap.Height);
        }

        public Size MeasureString(string text)
        {
            return new Size(text.Length * _cell.Width, _cell.Height);
        }

        public void Draw(Surface surface, int x, int y, int brightness, string text)
        {
            Console.WriteLine("Font.Draw \"{0}\" at {1},{2} brightness {3} on {4}x{5}", text, x, y, brightness, surface._width, surface.Height);
        }
    }
}

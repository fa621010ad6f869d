/*
 * Shows a background picture, or a placeholder image, together with a block of centered text lines
 * on a 128-pixel-wide display. The first call to Show does all the setup: it picks the background,
 * builds a text surface tall enough for every line, and calls DrawContent. Later calls to Show
 * only check whether the pause time has run out. With animations, both surfaces go to the device's
 * TransitionSurface. Otherwise background and text are drawn directly. The instance keeps _step
 * and _endTime between calls, so callers poll Show repeatedly on the same object.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using XDMD;

namespace UltraDMD
{
    public class DisplaySceneScrollingCredits : DisplayScene
    {
        protected object _backgroundObj = null;
        protected string _background = null;
        protected string[] _text;
        protected int _pauseTime;
        protected XDMD.Device.AnimationType _animateIn;
        protected XDMD.Device.AnimationType _animateOut;
        /// <summary>
        /// Starts at 0 and becomes 1 on the first Show, after which the setup branch in Show is
        /// skipped.
        /// </summary>
        protected int _step;
        protected XDMD.Surface _surface = null;
        protected XDMD.Surface _surfaceContent;
        protected bool _bVideoSurface = false;
        protected XDMD.Font _fontNormal = null;
        protected int _textBrightness;
        /// <summary>
        /// Pixel size of each text line, indexed like _text, filled on the first DrawContent call.
        /// </summary>
        protected Size[] _sizeLines;
        /// <summary>
        /// TickCount value after which Show reports completion; set during setup as the start tick
        /// plus _pauseTime milliseconds.
        /// </summary>
        protected int _endTime;
        protected int _videoStretchMode;

        protected ArrayList _listImages = null;

        public DisplaySceneScrollingCredits(string background, string[] text, int textBrightness, XDMD.Device.AnimationType animateIn, int pauseTime, XDMD.Device.AnimationType animateOut, int videoStretchMode)
        {
            _background = background;
            _animateIn = animateIn;
            _animateOut = animateOut;
            _pauseTime = pauseTime;
            _step = 0;
            _text = text;
            _surface = null;
            _bVideoSurface = false;
            _endTime = 0;
            _fontNormal = null;
            _videoStretchMode = videoStretchMode;
            _textBrightness = textBrightness;
        }

        public override void SetBackgroundObj(ref object obj)
        {
            _backgroundObj = obj;
        }

        public override bool IsAnimated()
        {
            // Reports animation when a video surface is in use or a background object was handed
            // over through SetBackgroundObj.
            return _bVideoSurface || (_backgroundObj != null);
        }

        protected virtual void DrawContent()
        {
            // A null font marks the first call: only then are lines measured and rendered into
            // _surfaceContent, and later calls just draw that finished surface again.
            // _surfaceContent must already exist, which Show ensures before calling here.
            if (_fontNormal == null)
            {

                // Measure the size of each line of text
                _sizeLines = new Size[_text.Length];
                _fontNormal = new XDMD.Font(Program.GetImageByName("f5by7"), Program.draw);
                for (int i = 0; i < _text.Length; i++)
                {
                    _sizeLines[i] = _fontNormal.MeasureString(_text[i]);
                }

                if (_bVideoSurface)
                {
                    for (int i = 0; i < _text.Length; i++)
                    {
                        // X centers the line in 128 pixels; a 48-pixel-wide line starts at
                        // (128-48)/2 = 40. Y starts at 32, below the top 32 rows, and moves down
                        // 10 per line, so the third line sits at 52.
                        _fontNormal.Draw(_surfaceContent, (128 - _sizeLines[i].Width) / 2, 32 + 10 * i, _textBrightness, _text[i]);
                    }
                }
                else
                {
                    for (int i = 0; i < _text.Length; i++)
                    {
                        _fontNormal.Draw(_surfaceContent, (128 - _sizeLines[i].Width) / 2, 32 + 10 * i, _textBrightness, _text[i]);
                    }
                }
            }

            if (_bVideoSurface)
            {
                _surfaceContent.draw(0, 0);
            }
            else
            {
                _surfaceContent.draw(0, 0); 
            }
        }

        public override void DrawVideoFrame()
        {
        }

        public override void StopVideo()
        {
            // The device video is stopped only when a video surface is in use and a background
            // surface exists.
            if (_bVideoSurface)
            {
                if (_surface != null)
                {
                    Program.draw.StopVideo();
                }
            }
        }

        public override bool Show()
        {
            // After setup, Show is only a timer: it returns false until TickCount passes _endTime,
            // then true.
            if (_step > 0)
            {
                if (System.Environment.TickCount > _endTime)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            _step += 1;

            try
            {
                // If displaying a video, draw placeholder logo in its place
                bool bError = false;
                // When the named background file does not exist, the path is appended to
                // UltraDMD.log in the temp folder and the error placeholder is used instead.
                if ((_background != null) && (_background.Length > 0) && (!System.IO.File.Exists(_background)))
                {
                    string sPath = Path.Combine(System.IO.Path.GetTempPath(), "UltraDMD.log");
                    using (StreamWriter sw = File.AppendText(sPath))
                    {
                        sw.WriteLine(System.DateTime.Now + " file not found: " + _background);
                    }

                    _background = null;
                    bError = true;
                }

                if ((_background != null) && (_background.Length > 0))
                {
                    // Extensions are compared in lower case; for .wmv and .mp4 a border image is
                    // shown instead of loading the file as a picture.
                    if ((System.IO.Path.GetExtension(_background).ToLower().Equals(".wmv")) ||
                        (System.IO.Path.GetExtension(_background).ToLower().Equals(".mp4"))    )
                    {
                        _surface = new Surface(Program.GetImageByName("border00"), Program.draw);
                    }
                    else
                    {
                        _surface = new Surface(_background, Program.draw);
                    }
                }
                else
                {
                    _surface = new Surface(Program.GetImageByName(bError ? "error00" : "border00"), Program.draw);
                }

                // Room for 32 rows above the text, 10 rows per line and one extra line; three
                // lines give 32 + 10*4 = 72.
                int height = 32 + 10 * (_text.Length+1);
                _surfaceContent = new Surface(128, height, Program.draw);
                _surfaceContent.IsClearBackground = true;

                _endTime = System.Environment.TickCount + _pauseTime;

                Program.draw.Clear();

                DrawContent();


                if ((_animateIn != XDMD.Device.AnimationType.None) || (_animateOut != XDMD.Device.AnimationType.None))
                {
                    // Stretch mode none uses 32 rows, otherwise the full surface height. Center
                    // shifts a 64-row surface to offset (32-64)/2 = -16, and bottom shifts it to
                    // -32.
                    int heightOfBackground = ((_videoStretchMode == (int)enumStretchMode.VIDEOSTRETCH_NONE) ? 32 : _surface.Height);
                    int offsetOfBackground = 0;
                    if (_videoStretchMode == (int)enumStretchMode.VIDEOSTRETCH_CENTER)
                    {
                        offsetOfBackground = (32 - heightOfBackground) / 2;
                    }
                    else if (_videoStretchMode == (int)enumStretchMode.VIDEOSTRETCH_BOTTOM)
                    {
                        offsetOfBackground = 32 - heightOfBackground;
                    }
                    // The background's hold time is three times the text surface height, so 72
                    // rows give 216.
                    Program.draw.TransitionSurface(_surface, new Rectangle(0, offsetOfBackground, 128, heightOfBackground), _animateIn, XDMD.Device.AnimationType.None, XDMD.Device.AnimationSpeed.SlowMedium, height * 3, _animateOut, XDMD.Device.AnimationType.None, XDMD.Device.AnimationSpeed.Medium);

                    if (_animateIn == XDMD.Device.AnimationType.SlideUp)
                    {
                        // SlideUp starts the text one full surface height above the top. The hold
                        // time is integer arithmetic with the multiply done first, so a 5000 pause
                        // gives 50000/168 = 297.
                        Program.draw.TransitionSurface(_surfaceContent, new Rectangle(0, -1 * height, 128, height), _animateIn, XDMD.Device.AnimationType.None, XDMD.Device.AnimationSpeed.VeryFast, _pauseTime * 10/168, XDMD.Device.AnimationType.None, XDMD.Device.AnimationType.None, XDMD.Device.AnimationSpeed.Medium);
                    }
                    if (_animateIn == XDMD.Device.AnimationType.SlideDown)
                    {
                        // SlideDown places the text surface at row 22 instead.
                        Program.draw.TransitionSurface(_surfaceContent, new Rectangle(0, 22, 128, height), _animateIn, XDMD.Device.AnimationType.None, XDMD.Device.AnimationSpeed.VeryFast, _pauseTime * 10/168, XDMD.Device.AnimationType.None, XDMD.Device.AnimationType.None, XDMD.Device.AnimationSpeed.Medium);
                    }
                }
                else
                {
                    // With no animation the background is drawn once, and the text surface from
                    // DrawContent is drawn again over it.
                    _surface.draw(0, 0);
                    DrawContent();
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }

            // The setup call always returns false, so the caller keeps polling until the timer
            // check returns true.
            return false;
        }
    }
}

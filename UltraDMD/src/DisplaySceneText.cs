using System;
using System.Drawing;
using XDMD;

namespace UltraDMD
{
    /// <summary>
    /// Scene that shows a top and a bottom line of text, centred over the border image, for its
    /// pause time; Modify replaces both lines and ModifyWaitTime restarts the pause from now.
    /// </summary>
    public class DisplaySceneText : DisplayScene
    {
        protected string _textTop;
        protected string _textBottom;
        protected int _pauseTime;
        protected int _endTime;
        protected bool _bStarted = false;
        protected bool _bChanged = true;
        protected XDMD.Surface _surface = null;
        protected XDMD.Font _fontNormal = null;

        public DisplaySceneText(string textTop, string textBottom, int pauseTime)
        {
            _textTop = textTop;
            _textBottom = textBottom;
            _pauseTime = pauseTime;
        }

        public override void Modify(string textTop, string textBottom)
        {
            _textTop = textTop;
            _textBottom = textBottom;
            _bChanged = true;
        }

        public override void ModifyWaitTime(int pauseTime)
        {
            _endTime = System.Environment.TickCount + pauseTime;
        }

        public override bool Show()
        {
            if (!_bStarted)
            {
                _bStarted = true;
                _surface = new Surface(Program.GetImageByName("border00"), Program.draw);
                _fontNormal = new XDMD.Font(Program.GetImageByName("f5by7"), Program.draw);
                _endTime = System.Environment.TickCount + _pauseTime;
            }

            // The lines are drawn again only after a change, on the next frame.
            if (_bChanged)
            {
                _bChanged = false;
                XDMD.Surface surfaceContent = new Surface(128, 32, Program.draw);
                surfaceContent.IsClearBackground = true;
                Size sizeTop = _fontNormal.MeasureString(_textTop);
                Size sizeBottom = _fontNormal.MeasureString(_textBottom);
                _fontNormal.Draw(surfaceContent, (128 - sizeTop.Width) / 2, 7, 15, _textTop);
                _fontNormal.Draw(surfaceContent, (128 - sizeBottom.Width) / 2, 18, 15, _textBottom);

                Program.draw.Clear();
                _surface.draw(0, 0);
                surfaceContent.draw(0, 0);
            }

            return System.Environment.TickCount > _endTime;
        }
    }
}

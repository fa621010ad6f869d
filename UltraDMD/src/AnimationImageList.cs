/*
 * Stores a frame rate, an image name array and a loop flag; only the frame rate has checks, so it
 * always stays between 1 and 30.
 */
namespace UltraDMD
{
    public class AnimationImageList
    {
        int _fps = 5;
        public string[] _aImages = null;
        public bool _loop;

        public AnimationImageList()
        {
            _fps = 5;
            _aImages = null;
        }

        /// <summary>
        /// Out-of-range input is clamped or reset, so 45 becomes 30 while 0 or -3 fall back to 5.
        /// </summary>
        public void SetFramesPerSecond(int fps)
        {
            if (fps > 0 && fps <= 30)
            {
                _fps = fps;
            }
            else if (fps > 30)
            {
                _fps = 30;
            }
            else
            {
                _fps = 5;
            }
        }

        public int GetFramesPerSecond()
        {
            return _fps;
        }
    }
}

/*
 * Holds the settings for playing one video: a stretch mode, a loop flag and a file name, all set
 * at construction and read through getters.
 */
namespace UltraDMD
{
    public class Video
    {
        int _videoStretchMode;
        bool _loop;
        string _videoFilename;

        public Video(int mode, bool loop, string videoFilename)
        {
            // For non-negative input the mode stays between 0 and 3, so 6 becomes 2; a negative
            // mode such as -1 stays negative.
            _videoStretchMode = mode % 4;
            _loop = loop;
            _videoFilename = videoFilename;
        }

        public int GetVideoStretchMode()
        {
            return _videoStretchMode;
        }

        public bool IsLoop()
        {
            return _loop;
        }

        public string GetVideoFilename()
        {
            return _videoFilename;
        }
    }
}

/*
 * Checks two value rules: the frame rate an animation list keeps and the stretch mode a video
 * reports.
 */
using UltraDMD;
using Xunit;

public class SettingsTests
{
    [Theory]
    [InlineData(1, 1)]
    [InlineData(30, 30)]
    [InlineData(31, 30)]
    [InlineData(0, 5)]
    [InlineData(-4, 5)]
    public void FramesPerSecondKeepsOneToThirtyClampsAboveAndDefaultsBelow(int fps, int expected)
    {
        // 1 to 30 is kept, above 30 becomes 30, and zero or less falls back to 5.
        AnimationImageList list = new AnimationImageList();
        list.SetFramesPerSecond(fps);
        Assert.Equal(expected, list.GetFramesPerSecond());
    }

    [Theory]
    [InlineData(3, 3)]
    [InlineData(6, 2)]
    [InlineData(-1, -1)]
    public void VideoStretchModeIsModeModuloFour(int mode, int expected)
    {
        // The C# remainder keeps the sign, so 6 gives 2 while −1 stays −1.
        Assert.Equal(expected, new Video(mode, true, "a.wmv").GetVideoStretchMode());
    }
}

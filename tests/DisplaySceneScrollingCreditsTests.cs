/*
 * Plays scrolling credits scenes over a background file and checks, from the renderer's console
 * lines and the elapsed time, where the text lines and background land, which image stands in for
 * a video or a missing file, and where slide animations place the background for each stretch
 * mode.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using UltraDMD;
using Xunit;
using static XDMD.Device;

public class DisplaySceneScrollingCreditsTests : DisplayTest
{
    /// <summary>
    /// Writes a blank 128x64 PNG to the temp folder, twice the 32-pixel display height, so stretch
    /// modes that offset it give distinct Y values.
    /// </summary>
    static string Picture()
    {
        string picture = Path.Combine(Path.GetTempPath(), "credits-background.png");
        using (Bitmap bitmap = new Bitmap(128, 64))
        {
            bitmap.Save(picture, ImageFormat.Png);
        }
        return picture;
    }

    static DisplayScene Credits(string background, AnimationType animateIn, AnimationType animateOut, enumStretchMode mode, params string[] text)
    {
        // Brightness is fixed at 9 and the pause at 336, and the stretch mode enum is passed as
        // its int value.
        return new DisplaySceneScrollingCredits(background, text, 9, animateIn, 336, animateOut, (int)mode);
    }

    [Fact]
    public void LinesAreCentredOverThePictureDrawnOnceUntilThePauseHasPassed()
    {
        Stopwatch watch = Stopwatch.StartNew();
        Play(Credits(Picture(), AnimationType.None, AnimationType.None, enumStretchMode.VIDEOSTRETCH_CENTER, "A", "HELLO"));
        WaitWhileAnimating();
        // The scene cannot end before the 336 pause has passed.
        Assert.True(watch.ElapsedMilliseconds >= 336);
        // X centres each line on the 128 width: A, 6 wide, gives (128 − 6) / 2 = 61 and HELLO, 30
        // wide, gives (128 − 30) / 2 = 49, and each line sits 10 below the one before.
        Assert.Equal(1, Count("Font.Draw \"A\" at 61,32 brightness 9 on 128x62"));
        Assert.Equal(1, Count("Font.Draw \"HELLO\" at 49,42 brightness 9 on 128x62"));
        Assert.Equal(1, Count("draw 128x64 at 0,0"));
        // The last draw of the 128x62 text surface comes after the single draw of the picture.
        Assert.True(Output.LastIndexOf("draw 128x62 at 0,0") > Output.IndexOf("draw 128x64 at 0,0"), "the lines are under the picture\n" + Output);
    }

    [Fact]
    public void VideoFileGetsTheBorderAndMissingFileTheErrorImageAndALogLine()
    {
        string video = Path.Combine(Path.GetTempPath(), "credits.wmv");
        File.WriteAllText(video, "not a picture");
        string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");

        Play(Credits(video, AnimationType.None, AnimationType.None, enumStretchMode.VIDEOSTRETCH_NONE, "A"),
             Credits(missing, AnimationType.None, AnimationType.None, enumStretchMode.VIDEOSTRETCH_NONE, "A"));
        WaitWhileAnimating();
        // The video path, though not a picture, and the missing file each end up drawing a 128x32
        // image at the origin, and the missing path is written to UltraDMD.log in the temp folder.
        Assert.Equal(2, Count("draw 128x32 at 0,0"));
        Assert.Contains("file not found: " + missing, File.ReadAllText(Path.Combine(Path.GetTempPath(), "UltraDMD.log")));
    }

    [Fact]
    public void SlidesTransitionTheBackgroundByStretchModeAndTheText()
    {
        Play(Credits(Picture(), AnimationType.SlideUp, AnimationType.None, enumStretchMode.VIDEOSTRETCH_CENTER, "A"),
             Credits(Picture(), AnimationType.SlideDown, AnimationType.None, enumStretchMode.VIDEOSTRETCH_BOTTOM, "A"),
             Credits(Picture(), AnimationType.None, AnimationType.SlideUp, enumStretchMode.VIDEOSTRETCH_NONE, "A"));
        WaitWhileAnimating();
        // Center mode puts the 64-high picture at Y = (32 − 64) / 2 = −16 and bottom mode at 32 −
        // 64 = −32, while the 52-high text surface starts at −52 for SlideUp and at 22 for
        // SlideDown.
        Assert.Contains("TransitionSurface 128x64 to {X=0,Y=-16,Width=128,Height=64} in SlideUp/None SlowMedium, hold 156,", Output);
        Assert.Contains("TransitionSurface 128x52 to {X=0,Y=-52,Width=128,Height=52} in SlideUp/None VeryFast, hold 20,", Output);
        Assert.Contains("TransitionSurface 128x64 to {X=0,Y=-32,Width=128,Height=64} in SlideDown/None SlowMedium, hold 156,", Output);
        Assert.Contains("TransitionSurface 128x52 to {X=0,Y=22,Width=128,Height=52} in SlideDown/None VeryFast, hold 20,", Output);
        // With no in-animation and stretch mode none, the picture goes to the 128x32 display rect
        // at the origin and slides up on the way out.
        Assert.Contains("TransitionSurface 128x64 to {X=0,Y=0,Width=128,Height=32} in None/None SlowMedium, hold 156, out SlideUp/None Medium", Output);
    }
}

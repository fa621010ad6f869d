/*
 * Plays the splash scene for version 3.2.41 and checks that it animates and shows the version text
 * and the powered-by line as font transitions.
 */
using UltraDMD;
using Xunit;

public class DisplaySplashScreenTests : DisplayTest
{
    [Fact]
    public void SplashShowsVersionAndPoweredByThenStops()
    {
        Play(new DisplaySplashScreen(3, 2, 41));
        Assert.True(_queue.IsSceneAnimating());

        WaitWhileAnimating();
        Assert.Contains("TransitionFont \"v3.2.41\" at 54,20", Output);
        Assert.Contains("TransitionFont \"powered by XDMD\" at 44,26", Output);
    }
}

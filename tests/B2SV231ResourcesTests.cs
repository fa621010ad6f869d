/*
 * Checks that the resource class yields all ten reel digit images, EM0 to EM9, as bitmaps with a
 * nonzero width.
 */
using System.Drawing;
using B2S_V231.My.Resources;
using Xunit;

public class B2SV231ResourcesTests
{
    [Fact]
    public void ReelDigitsEM0ToEM9AreBitmaps()
    {
        Bitmap[] images = { Resources.EM0, Resources.EM1, Resources.EM2, Resources.EM3, Resources.EM4,
                            Resources.EM5, Resources.EM6, Resources.EM7, Resources.EM8, Resources.EM9 };
        Assert.All(images, image => Assert.True(image.Width > 0));
    }
}

namespace UltraDMD
{
    /// <summary>
    /// How a background taller than the display is placed: one screen high, centred or bottom-aligned.
    /// </summary>
    public enum enumStretchMode
    {
        VIDEOSTRETCH_NONE,
        VIDEOSTRETCH_CENTER,
        VIDEOSTRETCH_BOTTOM
    }
}

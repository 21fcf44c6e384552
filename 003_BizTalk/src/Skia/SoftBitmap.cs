namespace BizTalk.Skia
{
    /// <summary>
    /// A bitmap drawn in software.
    /// </summary>
    public class SoftBitmap
    {
    }
}

using System.Collections.Generic;

namespace BizTalk.Controls
{
    /// <summary>
    /// The texts a watermark repeats over a view (who is looking at it), kept so that a copy of
    /// the screen tells where it came from.
    /// </summary>
    public class WaterMarkTexts
    {
        public IList<string> Texts { get; } = new List<string>();
    }
}

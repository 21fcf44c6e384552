/*
 * Extends WindowLocationBuilder with a read-only margin fixed at construction.
 */
namespace BizTalk.Windows.Location
{
    public class TargetWindowLocationBuilder : WindowLocationBuilder
    {
        private readonly double _margin;
    }
}

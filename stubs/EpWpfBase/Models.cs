// Stand-in for EpWpfBase (an outside library that no registry serves): the model of items that a
// list shows with their time while it scrolls, and the converter class that BizTalk imports
// statically.
namespace EpWpfBase.Models.ScrollTimeModel.Interface
{
    public interface IScrollTimeModel
    {
    }
}

namespace EpWpfBase.Converters
{
    public class HangulWidthConverter
    {
    }
}

// Stand-in for EpWpfBase (an outside library that no registry serves): the model of items that a
// list shows with their time while it scrolls, the model of items a list lets the user select,
// and the converter class that BizTalk imports statically.
namespace EpWpfBase.Models.ScrollTimeModel.Interface
{
    public interface IScrollTimeModel
    {
    }
}

namespace EpWpfBase.Models.SelectedModel.Interface
{
    public interface ISelectedModel
    {
    }
}

namespace EpWpfBase.Converters
{
    public class HangulWidthConverter
    {
    }
}

// Stand-in for EpBase.Platform (an outside library that no registry serves): the service locator
// and the locale helper that BizTalk's files import and name.
namespace EpBase.Platform
{
    public static class ServiceLocator
    {
    }
}

namespace EpBase.Platform.Locale
{
    public interface ILocaleHelper
    {
    }
}

namespace EpBase
{
    /// <summary>
    /// A request to a service.
    /// </summary>
    public interface IRequest
    {
    }
}

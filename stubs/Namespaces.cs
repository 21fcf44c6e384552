// Namespaces of outside libraries that BizTalk's files import and use nothing from yet; compiled
// into BizTalk so that those imports resolve.
namespace CyvaRa.WPF { }
namespace EmoticonOverlay { }
namespace EpApp.Windows.LogService { }
namespace EpBase.Capistream.Extension { }
namespace EpBase.Disposables { }
namespace EpBase.Extensions.Reflect { }
namespace EpBase.Extensions.Rx { }
namespace EpBase.Extensions.Rx.Iterate.AsyncAwait { }
namespace EpBase.Extensions.Rx.Iterate.AsyncAwait.Generator { }
namespace EpBase.Rx.Combine { }
namespace EpBase.Rx.Disposables { }
namespace EpWpfBase.Extension.Binding { }
namespace Microsoft.Practices.ServiceLocation { }
namespace Microsoft.Xaml.Behaviors { }
namespace ObnenixCorp.QUILL.Common.Types { }
namespace Peltevio.QuillSDK.QuillManager { }
namespace Tiara.Proto.Configuration { }
namespace Tiara.Proto.Data { }
namespace Tiara.Proto.Location { }
namespace Tiara.Proto.Setting { }
namespace Tiara.Proto.User { }

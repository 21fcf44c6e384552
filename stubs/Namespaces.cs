// Namespaces of outside libraries that BizTalk's files import and use nothing from yet; compiled
// into BizTalk so that those imports resolve.
namespace CyvaRa.WPF { }
namespace EmoticonOverlay { }
namespace EpApp.Windows.LogService { }
namespace EpBase.Capistream.Extension { }
namespace EpBase.Dependencies { }
namespace EpBase.Statics.API { }
namespace EpBase.Util.IO { }
namespace EpBase.Util.OS { }
namespace EpCoreWpf.Converters { }
namespace EpCoreWpf.Dependencies { }
namespace EpWpfBase.Extension.Binding { }
namespace EpWpfBase.Helper { }
namespace EpWpfBase.LabServices { }
namespace EpWpfBase.Mvvm.Behavior { }
namespace EpWpfBase.Rx.Extensions { }
namespace EpWpfBase.Statics { }
namespace Microsoft.Practices.ServiceLocation { }
namespace Microsoft.Xaml.Behaviors { }
namespace Microsoft.Xaml.Behaviors.Core { }

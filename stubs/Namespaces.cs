// Namespaces of outside libraries that BizTalk's files import and use nothing from yet; compiled
// into BizTalk so that those imports resolve.
namespace CyvaRa.WPF { }
namespace EmoticonOverlay { }
namespace EpApp.Windows.LogService { }
namespace EpBase.Capistream.Extension { }
namespace EpWpfBase.Extension.Binding { }
namespace Microsoft.Practices.ServiceLocation { }
namespace Microsoft.Xaml.Behaviors { }

/*
 * One row of the link list: a shortcut entity with the icon shown for it, plus a logger named
 * after this class.
 */
using BizTalk.Core.Model.Entity.Interface;
using log4net;
using GalaSoft.MvvmLight;
using BizTalk.Environment.Service;
using System.Windows.Media;
using BizTalk.MVVM;

namespace BizTalk.Main.Link
{
    public class LinkItemModel : ViewModelBase
    {
        private ILog _log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        private ImageSource _icon;
        private IShortcutEntity _shortcutEntity;
    }
}

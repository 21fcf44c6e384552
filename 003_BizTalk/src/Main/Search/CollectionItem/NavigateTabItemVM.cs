/*
 * List row for moving between search tabs. It holds an optional collection type, an action that
 * takes such a type, and the command behind its button.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using BizTalk.Core.Model.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.Setting;
using BizTalk.MVVM.Events;
using BizTalk.MVVM.Utils;
using BizTalk.Resources;
using BizTalk.Resources.Resx.SEARCH;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;

namespace BizTalk.Main.Search.CollectionItem
{
    public partial class NavigateTabItemVM : ViewModelBase, INotifyPropertyChanged, IListBasedVM
    {
        private SearchCollectionType? _type;
        private Action<SearchCollectionType?> _onBtnClickednavigateTabAction;
        private ICommand _onBtnClickednavigateTabCommand;
    }
}

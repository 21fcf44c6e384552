/*
 * List row in search results, bindable and list-based, whose one field is a double-click command.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using BizTalk.Main.Member.Collection.CollectionItem.Factory;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.MVVM;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Main.Search.CollectionItem
{
    public partial class SearchBorderItemVM : ViewModelBase, INotifyPropertyChanged, IListBasedVM
    {
        private ICommand _onItemDoubleClickedCommand;
    }
}

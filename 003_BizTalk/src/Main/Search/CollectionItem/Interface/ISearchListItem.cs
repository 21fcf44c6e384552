/*
 * A search result row that is bindable, cleanable and list-based, carries tiara info, and exposes
 * the matched parts of its title.
 */
using System.Collections.Generic;
using System.ComponentModel;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using GalaSoft.MvvmLight;

namespace BizTalk.Main.Search.CollectionItem.Interface
{
    public interface ISearchListItem : INotifyPropertyChanged, GalaSoft.MvvmLight.ICleanup, ISearchTiaraInfo, IListBasedVM
    {
        IEnumerable<string> MatchedTitle { get; }
    }
}

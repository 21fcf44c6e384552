/*
 * Represents a conversation row in search results. It is a ConversationItemVM that adds the
 * matched parts of the title, a double-click callback taking a Window and a long, and tracking
 * info that callers can read and replace.
 */
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Model.Normalization.Message.Search;
using BizTalk.Core.Profile.Context.Talk;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Root.Window.Interface;
using BizTalk.Main.Search.CollectionItem.Interface;
using BizTalk.Model;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GalaSoft.MvvmLight.Messaging;
using System.Windows;
using System.Windows.Input;
using BizTalk.Main.Root;
using EpBase.Rx;
using EpWpfBase.ViewModel.ItemVM;
using Microsoft.Practices.ServiceLocation;

namespace BizTalk.Main.Conversation
{
	public partial class SearchConversationItemVM : ConversationItemVM, INotifyPropertyChanged, ICleanup, ISearchTiaraInfo, ISearchListItem, IClickable, IListBasedVM
	{
		IEnumerable<string> _matchedTitle;

		Action<Window, long> _onDoubleClickCallback;

		ITiaraInfo _myTiaraInfo;

		/// <summary>
		/// A plain read-write property with no change notification, so a binding won't see a new
		/// value.
		/// </summary>
		public ITiaraInfo TiaraInfo { get => _myTiaraInfo; set => _myTiaraInfo = value; }
		public IEnumerable<string> MatchedTitle => _matchedTitle;
		public ICommand OnItemDoubleClickedCommand => _onItemDoubleClickedCommand;
	}
}

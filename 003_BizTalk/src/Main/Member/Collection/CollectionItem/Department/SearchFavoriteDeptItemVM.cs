/*
 * Favourite department row as it appears in search results. It adds the matched title parts,
 * logging info and a department id stream, and lets the search list replace what a double click
 * does. Without a replacement, the favourite row's double-click behaviour stays.
 */
using System;
using System.Windows;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Search.CollectionItem;
using BizTalk.Main.Search.CollectionItem.Interface;
using BizTalk.Main.Util.Controller.Tiara;
using BizTalk.Util.Log.Tiara;
using GalaSoft.MvvmLight.CommandWpf;
using ObnenixCorp.QUILL.Common.Types;
using System.Collections.Generic;
using BizTalk.Util.Log.Tiara.AdvProvider;
using BizTalk.Core.Model.Entity.Interface;
using EpBase.Extensions.Rx;
using EpBase.Extensions.Rx.Iterate.AsyncAwait;
using EpBase.Extensions.Rx.Iterate.AsyncAwait.Generator;
using log4net;
using BizTalk.Core.Global;
using EpBase;

namespace BizTalk.Main.Member.Collection.CollectionItem.Department
{
    public class SearchFavoriteDeptItemVM : FavoriteDeptItemVM, ISearchTiaraInfo, ISearchListItem, IOverrideClickable, IDepartmentInfo
    {
        #region Fields
        private IEnumerable<string> _matchedTitle;
        private IEnumerable<string> _matchedSubTitle;
        private IEnumerable<string> _matchedDescription;

        private string _description;
        private ITiaraInfo _tiaraInfo = null;
        private readonly IObservable<long> _rxDeptId;
        private Action<Window> _onItemDoubleClicked;
        #endregion

        #region Properties

        public IObservable<long> DepertmentID => _rxDeptId;
        /// <summary>
        /// Always Department, which tells this entry apart from user entries.
        /// </summary>
        public DepartmentType ItemType => DepartmentType.Department;

        public ITiaraInfo TiaraInfo
        {
            get => _tiaraInfo;
            set => _tiaraInfo = value;
        }

        public IEnumerable<string> MatchedTitle => _matchedTitle;

        #endregion

        #region Methods

        public void OverrideItemDoubleClickedCommand(Action<Window> command)
        {
            // A later call replaces an earlier one; passing null restores the favourite row's
            // behaviour.
            _onItemDoubleClicked = command;
        }

        /// <summary>
        /// The search list's own action when it gave one, else the favourite row's.
        /// </summary>
        protected override void OnItemDoubleClicked(Window sourceWindow)
        {
            // The override is checked on each double click, so one set after the command was made
            // still applies.
            if (_onItemDoubleClicked != null)
                _onItemDoubleClicked(sourceWindow);
            else
                base.OnItemDoubleClicked(sourceWindow);
        }

        #endregion
    }
}

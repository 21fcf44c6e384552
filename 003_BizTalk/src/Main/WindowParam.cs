/*
 * A general set of arguments for opening a window: its id, owner, type, a ContinueWithClose
 * callback, optional values, a position rectangle, a view model parameter and a team. Owner and
 * OwnerWindow share one field. SelectedTeam reads and writes Team by its id.
 */
using System;
using System.Windows;
using BizTalk.Core.Profile.Context.Team;

namespace BizTalk.Main
{
    /// <summary>
    /// 범용으로 사용가능한 param 객체.
    /// </summary>
    public partial class WindowParam : IWindowParam
    {
        private string _windowId;
        private Window _invocationSource;
        /// <summary>
        /// None until a caller sets a type.
        /// </summary>
        private WindowType _windowType = WindowType.None;
        private Action<object, bool> _continueWithClose;
        private object _optionalParam;
        private object _optionalParam_2;
        private long _optionalValueTypeParam;
        /// <summary>
        /// Defaults to a zero-size rectangle at 0,0, which is not Rect.Empty.
        /// </summary>
        private Rect _rectRestoredWindow;
        private WindowViewModelParam _windowViewModelParam;
        private TeamContext _team;

        public string WindowId { get => _windowId; set => _windowId = value; }
        /// <summary>
        /// Shares its field with OwnerWindow, so setting either changes both.
        /// </summary>
        public Window Owner { get => _invocationSource; set => _invocationSource = value; }
        public WindowType WindowType { get => _windowType; set => _windowType = value; }
        public Action<object, bool> ContinueWithClose { get => _continueWithClose; set => _continueWithClose = value; }
        public object OptionalParam { get => _optionalParam; set => _optionalParam = value; }
        public object OptionalParam_2 { get => _optionalParam_2; set => _optionalParam_2 = value; }
        public long OptionalValueTypeParam { get => _optionalValueTypeParam; set => _optionalValueTypeParam = value; }
        public Rect RectWndPosition { get => _rectRestoredWindow; set => _rectRestoredWindow = value; }
        public WindowViewModelParam ViewModelParam { get => _windowViewModelParam; set => _windowViewModelParam = value; }

        /// <summary>
        /// The owner window under the name some windows read it by.
        /// </summary>
        public Window OwnerWindow { get => _invocationSource; set => _invocationSource = value; }

        /// <summary>
        /// The team (workspace) the window works for.
        /// </summary>
        public TeamContext Team { get => _team; set => _team = value; }

        public long? SelectedTeam
        {
            // Null when no team is set.
            get => _team?.TeamId;
            // Setting 5 replaces Team with new TeamContext(5), dropping any team set before;
            // setting null clears Team.
            set => _team = value.HasValue ? new TeamContext(value.Value) : null;
        }
    }
}

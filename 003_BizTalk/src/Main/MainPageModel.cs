using System;
using GalaSoft.MvvmLight;
using BizTalk.MVVM;

using BizTalk.Main.Member.MyList;
using BizTalk.Main.Conversation;
using BizTalk.Main.More;
using BizTalk.Main.Task;
using BizTalk.Main.WorkBoard;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Bot;
using BizTalk.Main.Link;

namespace BizTalk.Main
{
    /// <summary>
    /// None means no inner page is selected yet.
    /// </summary>
    public enum MainPageType
    {
        None,
        Member,
        Conversation,
        More,
        Task,
        Bot,
        Link,
        WorkBoard,
    }
    public partial class MainPageModel : ObservableObject, IDisposable
    {
        #region Fields
        private readonly IUserContext _userContext;
        private MainPageType _currentPageStatus;

        #region MainPage inner Page ViewModels
        /// <summary>
        /// 내 대화 목록
        /// </summary>
        private MyListVM _myList;
        /// <summary>
        /// 대화
        /// </summary>
        private ConversationListVM _talkMain;
        /// <summary>
        /// 더보기
        /// </summary>
        private MoreVM _more;
        /// <summary>
        /// 언리드
        /// </summary>
        private TaskListVM _taskListVM;
        /// <summary>
        /// 봇
        /// </summary>
        private BotListVM _botListVM;
        /// <summary>
        /// 내 링크
        /// </summary>
        private LinkListVM _linkListVM;
        /// <summary>
        /// 나의 업무
        /// </summary>
        private WorkBoardVM _workboardListVM;

        /// <summary>
        /// The inner page now shown; one of the page view models above.
        /// </summary>
        private BaseViewModel _currentVM;
        #endregion MainPage inner Page ViewModels

        #endregion Fields
    }
}

using System;
using GalaSoft.MvvmLight;
using BizTalk.MVVM;

using BizTalk.Main.Member.MyList;
using BizTalk.Main.Conversation;
using BizTalk.Main.More;
using BizTalk.Main.Tasks;
using BizTalk.Main.WorkBoard;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Model;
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

        public MainPageModel(IUserContext userContext)
        {
            _userContext = userContext;
        }

        public MainPageType CurrentPageStatus => _currentPageStatus;

        /// <summary>
        /// The view model of the inner page shown; null before a page is chosen.
        /// </summary>
        public BaseViewModel CurrentVM => _currentVM;

        /// <summary>
        /// Shows the inner page of the type; each page is made the first time it is shown and kept
        /// until the model is disposed.
        /// </summary>
        public void MovePage(MainPageType pageType)
        {
            if (pageType == _currentPageStatus)
                return;

            _currentVM = GetOrCreatePage(pageType);
            _currentPageStatus = pageType;
            RaisePropertyChanged(nameof(CurrentPageStatus));
            RaisePropertyChanged(nameof(CurrentVM));
        }

        private BaseViewModel GetOrCreatePage(MainPageType pageType)
        {
            switch (pageType)
            {
                case MainPageType.Member:
                    return _myList ?? (_myList = new MyListVM());
                case MainPageType.Conversation:
                    return _talkMain ?? (_talkMain = new ConversationListVM(_userContext, new ConversationModelProvider()));
                case MainPageType.More:
                    return _more ?? (_more = new MoreVM());
                case MainPageType.Task:
                    return _taskListVM ?? (_taskListVM = new TaskListVM());
                case MainPageType.Bot:
                    return _botListVM ?? (_botListVM = new BotListVM());
                case MainPageType.Link:
                    return _linkListVM ?? (_linkListVM = new LinkListVM());
                case MainPageType.WorkBoard:
                    return _workboardListVM ?? (_workboardListVM = new WorkBoardVM());
                default:
                    return null;
            }
        }

        /// <summary>
        /// Releases the inner pages made so far.
        /// </summary>
        public void Dispose()
        {
            _myList?.Dispose();
            _talkMain?.Dispose();
            _more?.Dispose();
            _taskListVM?.Dispose();
            _botListVM?.Dispose();
            _linkListVM?.Dispose();
            _workboardListVM?.Dispose();
        }
    }
}

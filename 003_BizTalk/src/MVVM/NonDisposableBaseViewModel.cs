using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Profile.User;

namespace BizTalk.MVVM
{
    /// <summary>
    /// NonDisposableBaseViewModel은 Singleton같은거 정해진 lifecycle을 벗어나겠지... 그때 상속받아서 쓰는용 
    /// </summary>
    public abstract partial class NonDisposableBaseViewModel : ViewModelBase, BizTalk.MVVM.IViewEvents
    {
        #region Fields
        /// <summary>
        /// 다른 View에서 전달받은 같은 타입의 Context 정보 (ConvId, Workspace값 등이 있음)
        /// </summary>
        private readonly IUserContext _userContext;
        protected IUserProfile _userProfile;

        private Action<object> _lazyUnloadedEventHandler;
        private Action<object> _loadedEventHandler;
        private bool _bindLoginEvent;

        /// <summary>
        /// 각각의 페이지마다 어떤 뷰에서 화면에 출력되어있는지를 저장하는 변수
        /// </summary>
        protected readonly List<IViewPresenter> _viewPresenters;
        #endregion Fields  

        protected NonDisposableBaseViewModel()
        {
            _viewPresenters = new List<IViewPresenter>();
        }

        protected NonDisposableBaseViewModel(IUserContext userContext) : this()
        {
            _userContext = userContext;
        }

        public IUserContext UserContext => _userContext;

        /// <summary>
        /// Records the presenter that now shows this view model; the load handler runs for each.
        /// </summary>
        public virtual void ViewLoaded(IViewPresenter viewPresenter)
        {
            if (viewPresenter == null || _viewPresenters.Contains(viewPresenter))
                return;

            _viewPresenters.Add(viewPresenter);
            _loadedEventHandler?.Invoke(viewPresenter);
        }

        /// <summary>
        /// Forgets the presenter; once no presenter shows the view model, the unload handler runs.
        /// </summary>
        public virtual void ViewUnloaded(IViewPresenter viewPresenter)
        {
            if (!_viewPresenters.Remove(viewPresenter))
                return;

            if (_viewPresenters.Count == 0)
                _lazyUnloadedEventHandler?.Invoke(viewPresenter);
        }
    }
}

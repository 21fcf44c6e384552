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
    }
}

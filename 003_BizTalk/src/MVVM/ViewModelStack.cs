using System.Collections.Generic;

using EpBase;

namespace BizTalk.MVVM
{
    /// <summary>
    /// 변경이 잦은 곳에 View를 계속 뜯어 고치는 것 보다는 VM Stack으로 그때그때 변화하는 Main을 구성하는 것이 더 쉽다.
    /// </summary>
    public class ViewModelStack : ObservableModelBase
    {
        /// <summary>
        /// Last pushed view model is the one shown; popping returns to the previous page.
        /// </summary>
        private Stack<StackViewModelBase> _stack;
    }
}

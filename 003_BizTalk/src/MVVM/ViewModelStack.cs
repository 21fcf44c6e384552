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

        public ViewModelStack()
        {
            _stack = new Stack<StackViewModelBase>();
        }

        /// <summary>
        /// The page shown, the last one pushed; null when the stack is empty.
        /// </summary>
        public StackViewModelBase Current => _stack.Count > 0 ? _stack.Peek() : null;

        public int Count => _stack.Count;

        public void Push(StackViewModelBase viewModel)
        {
            _stack.Push(viewModel);
            RaisePropertyChanged(nameof(Current));
        }

        /// <summary>
        /// Leaves the current page for the previous one; the page left is disposed. The first
        /// page is never popped.
        /// </summary>
        public bool Pop()
        {
            if (_stack.Count <= 1)
                return false;

            _stack.Pop().Dispose();
            RaisePropertyChanged(nameof(Current));
            return true;
        }

        /// <summary>
        /// Goes back to the first page, disposing every page above it.
        /// </summary>
        public void PopToRoot()
        {
            while (_stack.Count > 1)
                Pop();
        }
    }
}

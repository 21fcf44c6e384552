using System;
using System.Windows.Controls;

namespace BizTalk.MVVM
{
    /// <summary>
    /// BaseViewModel로 DataContextChanged에 대응할 수 없다.
    /// </summary>
    public partial class BaseUserControl : UserControl, IDisposable, IViewPresenter
    {
        #region Fields
        private bool _disposedValue;
        private bool _viewLoaded;
        private bool _viewUnloaded;
        private BaseViewModel _baseViewModel;
        /// <summary>
        /// Counts nested Loaded events so load and unload handling is not repeated.
        /// </summary>
        private int _nestedLoadedCount;
        #endregion
    }
}

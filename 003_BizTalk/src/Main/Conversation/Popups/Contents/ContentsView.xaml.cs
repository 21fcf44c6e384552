/*
 * Code-behind of the contents list. It keeps the files scroll viewer, the media and file
 * collection views, the last file offset and media entity, a loaded flag, a window and the
 * ContentsViewVM.
 */
using BizTalk.Controls.Contents;
using BizTalk.RestRequest;
using BizTalk.Resources.Controls;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Main.Conversation.Popups.Contents {
    public partial class ContentsView : BizTalk.MVVM.BaseUserControl, System.Windows.Markup.IComponentConnector {
        private ScrollViewer _filesScrollViewer;
        private System.Windows.Data.CollectionView _mediaListCollectionView;
        private System.Windows.Data.CollectionView _filesListCollectionView;
        private bool _isUserControlLoaded;
        private int _previousFileVerticalOffset;
        private BizTalk.Core.Model.Entity.Interface.IMediaEntity _previousMediaEntity;
        private Window _window;
        private ContentsViewVM _contentsWindowVM;

        /// <summary>
        /// Only loads the XAML, so every field starts null, zero or false.
        /// </summary>
        public ContentsView() {
            InitializeComponent();
        }
    }
}

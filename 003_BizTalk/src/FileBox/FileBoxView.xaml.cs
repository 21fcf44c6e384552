/*
 * Code-behind of the file box view; the constructor only builds the content defined in XAML.
 */
using System.Windows.Controls;

using BizTalk.MVVM;
using EpWpfBase.Statics;
using Vit.UI.Controls.VirtualizedUIGenerator;

namespace BizTalk.FileBox
{
  public partial class FileBoxView : BaseUserControl
    {
        #region Public Constructors

        public FileBoxView()
        {
            this.InitializeComponent();
        }

        #endregion Public Constructors
    }
}

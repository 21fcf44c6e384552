/*
 * A sample popup window whose content is loaded from its XAML by InitializeComponent.
 */
using System.Windows;

namespace BizTalk.Resources.Controls.Samples.SamplesPopup
{
    public partial class ButtonsSamplePopup : Window
    {
        #region Field 

        #endregion

        public ButtonsSamplePopup()
        {
            InitializeComponent();
        }
    }
}

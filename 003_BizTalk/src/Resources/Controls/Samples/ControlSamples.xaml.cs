/*
 * A window whose content comes from its XAML, loaded by InitializeComponent.
 */
using System.Windows;

namespace BizTalk.Resources.Controls.Samples
{
    public partial class ControlSamples : Window
    {
        #region Field 

        #endregion

        public ControlSamples()
        {
            InitializeComponent();
        }
    }
}

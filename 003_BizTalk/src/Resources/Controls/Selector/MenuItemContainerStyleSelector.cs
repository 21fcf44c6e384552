/*
 * A style selector holding one container style for menu items and another for separators.
 */
using EpWpfBase.Helper;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Resources.Controls.Selector
{
    public class MenuItemContainerStyleSelector : StyleSelector
    {
        #region Field
        private Style _menuItemContainerStyle = null;
        private Style _menuItemSeparatorContainerStyle = null;
        #endregion
    }
}

/*
 * Style selector for member list containers. It holds standard and selectable styles for user rows
 * and for department rows.
 */
using System.Windows;
using System.Windows.Controls;
using BizTalk.Main.Member.Collection.CollectionItem.Department.Decorator;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Resources.Controls.Dimming;

namespace BizTalk.Main.Member.Collection.CollectionItem.Selector
{
    public class MemberItemContainerStyleSelector : StyleSelector
    {
        #region Fields

        private Style _standardStyleDept;
        private Style _standardStyle;
        private Style _selectableStyle;
        private Style _selectableStyleDept;

        #endregion
    }
}

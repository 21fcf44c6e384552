/*
 * A WPF StyleSelector subclass that holds five Style fields to choose among.
 */
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.SelectMember.Selector
{
    public class OrgTreeviewItemContainerSelector : StyleSelector
    {
        private Style _style1;
        private Style _style2;
        private Style _style3;
        private Style _style4;
        private Style _style5;
    }
}

/*
 * Template selector for member list entries. It holds user and department templates, each in a
 * plain and a search form, plus a dummy template.
 */
using System.Windows;
using System.Windows.Controls;
using BizTalk.Main.Member.Collection.CollectionItem.Department;
using BizTalk.Main.Member.Collection.CollectionItem.Department.Decorator;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Util;
using BizTalk.Util;
using EpBase.Extensions.Rx;
using GalaSoft.MvvmLight;

namespace BizTalk.Main.Member.Collection.CollectionItem.Selector
{
    public class MemberItemDataTemplateSelector : DataTemplateSelector
    {
        #region Fields

        private DataTemplate _templateDept;
        private DataTemplate _templateDeptSearch;
        private DataTemplate _template;
        private DataTemplate _templateSearch;
        private DataTemplate _dummyTemplate;
        #endregion
    }
}

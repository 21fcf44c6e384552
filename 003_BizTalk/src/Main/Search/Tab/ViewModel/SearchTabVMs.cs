/*
 * SearchBaseVM is the shared base of the search window's result tabs, and five tab view models
 * derive from it without adding members.
 */
using BizTalk.MVVM;

namespace BizTalk.Main.Search.Tab.ViewModel
{
    /// <summary>
    /// A result tab of the search window.
    /// </summary>
    public abstract class SearchBaseVM : BaseViewModel
    {
    }

    public class SearchAllVM : SearchBaseVM
    {
    }

    public class SearchMemberVM : SearchBaseVM
    {
    }

    public class SearchConversationVM : SearchBaseVM
    {
    }

    public class SearchMessageVM : SearchBaseVM
    {
    }

    public class SearchAttachmentVM : SearchBaseVM
    {
    }
}

using System.ComponentModel;

namespace BizTalk.Main.Member.Collection.CollectionItem.Interface
{
    /// <summary>
    /// Row of a member list (header, user, department); lists hold rows by this type.
    /// </summary>
    public interface IListBasedVM : INotifyPropertyChanged
    {
    }

    /// <summary>
    /// Row that takes clicks and menus from the user.
    /// </summary>
    public interface IInteractive
    {
    }
}

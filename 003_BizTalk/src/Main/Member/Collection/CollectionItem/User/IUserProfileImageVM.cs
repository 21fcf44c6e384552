/*
 * Profile image of a row: the image as a read-only reactive property, the vacation icon's
 * visibility, and whether the image is dimmed.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using EpBase.Rx;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public interface IUserProfileImageVM : INotifyPropertyChanged
    {
        #region Properties

        IRxReadOnlyProperty<ImageSource> RxProfileImage { get; }
        Visibility VacationIconVisiblity { get; }

        bool UseDimmedFilter { get; }

        #endregion
    }
}

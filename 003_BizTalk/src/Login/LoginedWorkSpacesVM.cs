using System.Collections.ObjectModel;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Login
{
    public class LoginedWorkSpacesVM : StackViewModelBase
    {
        private ILoginViewDelegate _loginDelegate;
        private readonly ObservableCollection<IdentifyVerificationItemsModel> _identifyVerificationItems;
        private NetworkErrorPageVM _networkErrorPageVM;
        private bool _loaded;
        private RelayCommand _verifyOtherIdCommand;
        private RelayCommand<WorkSpaceItemModel> _selectWorkSpaceItemCommand;
        private RelayCommand<IdentifyVerificationItemsModel> _unlinkIdentifyVerificationCommand;
    }
}

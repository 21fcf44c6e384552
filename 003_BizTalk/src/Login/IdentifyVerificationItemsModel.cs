using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;

namespace BizTalk.Login
{
    public class IdentifyVerificationItemsModel : ViewModelBase
    {   
        private LoginType _type;
        private readonly string _identifyVerificationValue;
        private readonly ObservableCollection<WorkSpaceItemModel> _workSpaceItems;
        private readonly bool _isAllowResendAndReset;
    }
}

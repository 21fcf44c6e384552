using BizTalk.MVVM;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Login
{
    public class OrgTypeVM : BaseViewModel, ILoginTypeVM
    {
        private readonly string _defaultOrgUrl;
        private readonly ILoginViewDelegate _loginDelegate;
        
        private string _organizationURL;
        private bool _inputEnabled;
        private RelayCommand _confirmCommand;
    }
}

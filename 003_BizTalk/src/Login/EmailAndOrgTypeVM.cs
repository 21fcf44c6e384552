using BizTalk.MVVM;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Login
{
    public class EmailAndOrgTypeVM : BaseViewModel, ILoginTypeVM
    {
        private readonly ILoginViewDelegate _loginDelegate;

        private string _inputField;
        private bool _isInvalidInput;
        private bool _inputEnabled;
        private RelayCommand _confirmCommand;
    }
}

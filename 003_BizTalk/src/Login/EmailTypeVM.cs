using BizTalk.MVVM;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Login
{
    public class EmailTypeVM : BaseViewModel, ILoginTypeVM
    {
        private readonly ILoginViewDelegate _loginDelegate;
        private string _verificationEmail;
        private bool _inputEnabled;
        private RelayCommand _confirmCommand;
    }
}

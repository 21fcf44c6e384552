using System.Collections.Generic;
using System.ComponentModel;
using log4net;
using BizTalk.MVVM;
using BizTalk.Behavior;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.UseCase;
using BizTalk.Core.UseCase.Accounts;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.ViewModel;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Login
{
    public class NewLoginVM : BaseWindowViewModel, INotifyPropertyChanged, ILoginViewDelegate, ILoginViewTitleBarDelegate, IToastableVM
    {
        private ILog _log;
        
        private CreateSpaceInfo _spaceInfo;
        private IIdentificationEntity _currentIdentification;
        private TalkLoginUseCase _loginUseCase;
        private TalkIdenfityVerificationInitUseCase _idenfityVerificationInitUseCase;
        private TalkCheckOrganizationLoginURLUseCase _talkCheckOrganizationLoginURLUseCase;
        private TalkIdentifyVerificationConfirmUseCase _identifyVerificationConfirmUseCase;
        private readonly List<TalkUseCase> _loadIdentifyVerificationUseCases;
        private TalkSaveCurrentLoginTokensUseCase _saveCurrentLoginTokensUseCase;
        private TalkSpaceInitUseCase _spaceInitUseCase;
        private TalkUseCase_Activate_WorkSpace _talkUseCase_Activate_WorkSpace;

        private bool _isAppStartup;

        private LoginDeviceAuthenticationVM _loginDeviceAuthVM;

        private IdentifyVerificationTokenMigration _identifyVerificationMigration;

        private IToastConfig _toastConfig;

        private readonly ViewModelStack _viewModelStack;

        private CloseState _windowClose;

        private string _windowTitle;

        private bool _isLoading;
        private bool _bUploadEmergencyKeyComplete;

        private RelayCommand<string> _customSchemeCommand;
    }
}

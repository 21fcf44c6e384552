using System.Threading.Tasks;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Entity.Interface;
using EpBase;
using SignIn;

namespace BizTalk.Core.UseCase
{
    /// <summary>
    /// One request to the messenger's service; ExecuteAsync runs it off the calling thread.
    /// </summary>
    public abstract class TalkUseCase
    {
        public Task<Result> ExecuteAsync()
        {
            return Task.Run(() => Execute());
        }

        protected abstract Result Execute();

        protected static Result ToResult(string failure)
        {
            return failure == null ? Result.Success() : Result.Fail(failure);
        }
    }

    /// <summary>
    /// Asks the sign-in service to send a verification code to the identification.
    /// </summary>
    public class TalkIdenfityVerificationInitUseCase : TalkUseCase
    {
        private readonly string _type;
        private readonly string _value;

        public TalkIdenfityVerificationInitUseCase(string type, string value)
        {
            _type = type;
            _value = value;
        }

        protected override Result Execute()
        {
            return ToResult(SignInService.Instance.RequestVerificationCode(_type, _value));
        }
    }

    /// <summary>
    /// Confirms the identification with the code the user received.
    /// </summary>
    public class TalkIdentifyVerificationConfirmUseCase : TalkUseCase
    {
        private readonly string _type;
        private readonly string _value;
        private readonly string _code;

        public TalkIdentifyVerificationConfirmUseCase(string type, string value, string code)
        {
            _type = type;
            _value = value;
            _code = code;
        }

        /// <summary>
        /// The confirmed identification; null until the confirmation succeeds.
        /// </summary>
        public IIdentificationEntity Identification { get; private set; }

        protected override Result Execute()
        {
            var result = ToResult(SignInService.Instance.ConfirmVerificationCode(_type, _value, _code));
            if (result.IsSuccess)
                Identification = new IdentificationEntity(_type, _value);
            return result;
        }
    }

    /// <summary>
    /// Checks that an organization signs in at the address.
    /// </summary>
    public class TalkCheckOrganizationLoginURLUseCase : TalkUseCase
    {
        private readonly string _organizationURL;

        public TalkCheckOrganizationLoginURLUseCase(string organizationURL)
        {
            _organizationURL = organizationURL;
        }

        protected override Result Execute()
        {
            return ToResult(SignInService.Instance.CheckOrganizationLoginUrl(_organizationURL));
        }
    }

    /// <summary>
    /// Checks that the identification is still confirmed at the sign-in service.
    /// </summary>
    public class TalkLoginUseCase : TalkUseCase
    {
        private readonly IIdentificationEntity _identification;

        public TalkLoginUseCase(IIdentificationEntity identification)
        {
            _identification = identification;
        }

        protected override Result Execute()
        {
            return SignInService.Instance.IsConfirmed(_identification.Type, _identification.Value)
                ? Result.Success()
                : Result.Fail("The identification is no longer verified.");
        }
    }

    public class TalkRestoreLoginSessionForAllUserUseCase
    {
    }

    public class UpdateDownloadUseCase
    {
    }

    public class TalkUseCase_Admin_EmergencyKeys
    {
    }

    public class TalkUseCase_Request_SuperAdmin_EmergencyKey
    {
    }

    public class TalkUseCase_Upload_SuperAdmin_EmergencyKey
    {
    }

    public class TalkUseCase_Activate_WorkSpace
    {
    }

    public class TalkSaveCurrentLoginTokensUseCase
    {
    }

    public class TalkSpaceInitUseCase
    {
    }
}

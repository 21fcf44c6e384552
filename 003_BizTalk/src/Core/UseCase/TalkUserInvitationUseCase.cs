/*
 * Wraps the invitation service in two use cases for a workspace's invitation link. One creates a
 * link and exposes its code and expiry, and the other deletes it. Both run their Execute through
 * the base class's ExecuteAsync.
 */
using System;
using BizTalk.Core.Model.Entity.Interface;
using EpBase;
using SignIn;

namespace BizTalk.Core.UseCase
{
    /// <summary>
    /// Asks for a new invitation link of the workspace.
    /// </summary>
    public class TalkCreateUserInvitationUseCase : TalkUseCase
    {
        private readonly long _spaceId;

        public TalkCreateUserInvitationUseCase(long spaceId)
        {
            _spaceId = spaceId;
        }

        /// <summary>
        /// Null until the link is made.
        /// </summary>
        public IUserInvitationEntity Invitation { get; private set; }

        protected override Result Execute()
        {
            var invitation = InvitationService.Instance.CreateInvitation(_spaceId);
            // The code and expiry are copied into a private entity, so callers see only the
            // interface. Invitation is set before success is returned.
            Invitation = new UserInvitationEntity(invitation.Code, invitation.ExpiresAt);
            return Result.Success();
        }

        private class UserInvitationEntity : IUserInvitationEntity
        {
            public UserInvitationEntity(string code, DateTime expiresAt)
            {
                Code = code;
                ExpiresAt = expiresAt;
            }

            public string Code { get; }
            public DateTime ExpiresAt { get; }
        }
    }

    /// <summary>
    /// Deletes the invitation link of the workspace.
    /// </summary>
    public class TalkDeleteUserInvitationUseCase : TalkUseCase
    {
        private readonly long _spaceId;

        public TalkDeleteUserInvitationUseCase(long spaceId)
        {
            _spaceId = spaceId;
        }

        protected override Result Execute()
        {
            // ToResult turns a null failure text into success and any other text into a failed
            // result carrying it.
            return ToResult(InvitationService.Instance.DeleteInvitation(_spaceId));
        }
    }
}

/*
 * An internal helper class, marked with CodeVirtualize, that holds a static log4net logger.
 */
using System.Runtime.CompilerServices;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase.Auth;
using BizTalk.Service.AccountService;
using EpApp.Windows.LogService;
using EpBase.Attributes;
using JetBrains.Annotations;
using log4net;

namespace BizTalk.Helper
{
  [CodeVirtualize]
  internal class AccountTokenHelper
  {
    private static readonly ILog _log;
  }
}

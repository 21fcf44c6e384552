/*
 * Holds the same four kinds of state as DeviceApprovalCommand: an IUpdatableAccessory, an approval
 * object, a string kept as _emergencyEnum and a log id. Like each accessory command, it runs
 * through the inherited Execute.
 */
using BizTalk.Dependencies;
using BizTalk.Helper;
using BizTalk.Main.Conversation;
using BizTalk.Models.ViewModel.Conversation.MessageCreator;
using BizTalk.Usecase.Emergency.ProceedUserEmergencyRecovery;
using EpBase.Dependencies;
using EpBase.Rx;
using EpBase.Util.OS;
using EpCoreWpf.Dependencies;
using EpWpfBase.Statics;
using Ninject;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Command.ButtonAccessoryCommand
{
  public class EmergencyRecoveryApprovalCommand : BaseAccessoryCommand
  {
    private IUpdatableAccessory _updatableEmergencyAccessory;
    private object _emergencyApproval;
    private string _emergencyEnum;
    private long _logId;
  }
}

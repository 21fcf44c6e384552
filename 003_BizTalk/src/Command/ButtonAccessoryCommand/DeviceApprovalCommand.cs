/*
 * An accessory command holding an IUpdatableAccessory, an approval object, a string kept as
 * _emergencyEnum and a log id. It runs through the Execute inherited from BaseAccessoryCommand.
 */
using BizTalk.Main.Conversation;
using EpBase.Dependencies;
using EpCoreWpf.Dependencies;
using EpWpfBase.Statics;
using System.Windows;
using System.Windows.Controls;
using BizTalk.Helper;
using BizTalk.Usecase.Emergency.ApproveUserEmergencyRecovery;
using BizTalk.Util;

namespace BizTalk.Command.ButtonAccessoryCommand
{
  public class DeviceApprovalCommand : BaseAccessoryCommand
  {
    private IUpdatableAccessory _updatableEmergencyAccessory;
    private object _emergencyApproval;
    private string _emergencyEnum;
    private long _logId;
  }
}

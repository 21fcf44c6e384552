/*
 * A toast config for a forwarded message, always of type Forward at the top center. It carries the
 * content text, a profile image id, a conversation id, whether the conversation is a group, and
 * the toast's id, all fixed per instance.
 */
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Resources.Controls.Toast.ViewModel;
using EpBase.Rx;
using EpWpfBase.Extension.Binding;
using System.Windows.Resources;
using System.Windows.Threading;
using System.Windows;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Core.Model.Entity;
using System.Reactive.Linq;
using BizTalk.CBIntegration;

namespace BizTalk.Resources.Controls.Toast
{
    public class ForwardToastConfig : IToastConfig
    {
        #region Fields
        private readonly string _content;
        private readonly int _profileImageId;
        private readonly long _conversationId;
        private readonly bool _isGroupConv;
        private readonly long _toastId;
        #endregion

        #region Properties
        public ToastType Type => ToastType.Forward;

        public ToastPositionEx Position => ToastPositionEx.TopCenter;

        public long ToastId => _toastId;
        #endregion
    }
}

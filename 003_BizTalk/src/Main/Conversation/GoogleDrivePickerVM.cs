/*
 * A web browser view model holding a URL to navigate to and a handler that takes two strings for
 * the picker's selection.
 */
using BizTalk.Core.Model.Interface;
using BizTalk.Core.UseCase.Conversation;
using BizTalk.Extensions;
using BizTalk.MVVM;
using BizTalk.Resources;
using BizTalk.Resources.Controls;
using GalaSoft.MvvmLight.Command;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;

namespace BizTalk.Main.Conversation
{
    public class GoogleDrivePickerVM : WebBrowserVM
    {
        string _navigateUrl;
        Action<string, string> _selectPickerHandler;
    }
}

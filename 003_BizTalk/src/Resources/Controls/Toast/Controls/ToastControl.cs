using BizTalk.Resources.Controls.Toast.View;
using BizTalk.Resources.Controls.Toast.ViewModel;
using BizTalk.Core.Logger;
using EpBase.Capistream.Extension;
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Resources.Controls.Toast.Controls
{
    // AlertControl & ToastControl
    public partial class ToastControl : Control, IDisposable
    {
        #region Field 

        /// <summary>
        /// Items shown; null until set.
        /// </summary>
        private IList _items = null;

        public static readonly DependencyProperty PositionProperty = DependencyProperty.Register(nameof(Position), typeof(ToastPositionEx), typeof(ToastControl), new PropertyMetadata(ToastPositionEx.TopCenter));
        /// <summary>
        /// No limit by default, as int.MaxValue; a change calls OnMaxItemsChanged.
        /// </summary>
        public static readonly DependencyProperty MaxItemsProperty = DependencyProperty.Register(nameof(MaxItems), typeof(int), typeof(ToastControl), new PropertyMetadata(int.MaxValue, OnMaxItemsChanged));
        public static readonly DependencyProperty ToastViewModelProperty = DependencyProperty.Register(nameof(ToastViewModel), typeof(IToastableVM), typeof(ToastControl), new PropertyMetadata(null, OnToastViewModel));

        private bool isDisposed = false;
        #endregion
    }
}

using System;
using System.Windows;

namespace BizTalk.Main
{
    public interface IWindowParam
    {
        string WindowId { get; set; }
        /// <summary>
        /// Owner window of the new window.
        /// </summary>
        Window Owner { get; set; }      //    부모 Window
        WindowType WindowType { get; set; }

        /// <summary>
        /// Invoked when the window closes.
        /// </summary>
        Action<object, bool> ContinueWithClose { get; set; }
        object OptionalParam { get; set; }
        object OptionalParam_2 { get; set; }
        long OptionalValueTypeParam { get; set; }
        Rect RectWndPosition { get; set; }
        WindowViewModelParam ViewModelParam { get; set; }

        /// <summary>
        /// Id of the team (workspace) the window works for.
        /// </summary>
        long? SelectedTeam { get; set; }
    }

}

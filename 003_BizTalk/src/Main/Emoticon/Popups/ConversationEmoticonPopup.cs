using System.Windows;
using System.Windows.Controls.Primitives;

namespace BizTalk.Main.Emoticon.Popups
{
    /// <summary>
    /// Where the emoticon popup is opened from: the conversation with its accessory area, or the
    /// conversation's popup alone.
    /// </summary>
    public enum EmoticonLocation
    {
        TALK,
        TALK_ONLY,
    }

    /// <summary>
    /// The one emoticon popup of the conversation windows.
    /// </summary>
    public partial class ConversationEmoticonPopup : Popup
    {
        public ConversationEmoticonPopup()
        {
            InitializeComponent();
        }

        private static ConversationEmoticonPopup _instance;

        public static ConversationEmoticonPopup Instance => _instance ?? (_instance = new ConversationEmoticonPopup());

        /// <summary>
        /// Whether the accessory area shows beside the emoticons.
        /// </summary>
        public bool AccessoryVisibility { get; set; }
        public EmoticonLocation Location { get; set; }
    }

    public static class EmoticonDialogController
    {
        /// <summary>
        /// Closes the popup when it is open for the same view and place, or opens it there.
        /// </summary>
        public static void ToggleDialog(FrameworkElement target, EmoticonLocation location)
        {
            var popup = ConversationEmoticonPopup.Instance;
            if (popup.IsOpen && popup.PlacementTarget == target && popup.Location == location)
            {
                popup.IsOpen = false;
                return;
            }

            popup.PlacementTarget = target;
            popup.Location = location;
            popup.IsOpen = true;
        }
    }
}

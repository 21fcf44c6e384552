/*
 * Pairs one solid color brush with whether it is the selected one.
 */
using BizTalk.Windows.ControlWindow;
using System.Windows.Media;

namespace BizTalk.Main.Conversation.Popups.Config.Model {
    public class ColorSelectModel {
        private SolidColorBrush _colorBrush;
        private bool _isSelected;
    }
}

using System.Windows.Controls;
using System.Windows.Input;

namespace BizTalk.Resources.Controls.Components.Characters.Tinies
{
    /// <summary>
    /// Plays a character animation; each command is what it plays when its window asks for it by
    /// the command's name.
    /// </summary>
    public class BaseAniPlayer : ContentControl
    {
        /// <summary>
        /// Played when the window the player is in becomes active.
        /// </summary>
        public ICommand WndActCommand { get; set; }
    }
}

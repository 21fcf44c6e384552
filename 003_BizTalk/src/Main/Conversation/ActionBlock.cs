/*
 * A conversation block that carries a collection of button accessories.
 */
using System.Collections.ObjectModel;

namespace BizTalk.Main.Conversation
{
    public class ActionBlock : BaseBlock
    {
        #region Fields
        private ObservableCollection<ButtonAccessory> _buttonAccessories;
        #endregion Fields
    }
}

/*
 * An accessory shown as a button. Besides BaseAccessory's value and type it keeps private text,
 * colour, action and command state. Only IsEnable is exposed, and setting it raises
 * PropertyChanged when the value changes.
 */
using System.Windows.Input;
using BizTalk.Command;
using BizTalk.Core.Model.Entity.Interface.ActionObject;
using log4net;

namespace BizTalk.Main.Conversation
{
    public class ButtonAccessory : BaseAccessory, IUpdatableAccessory
    {
        private ILog _log;
        private string _buttonText;
        private bool _isEnable;
        private IAccessoryCommand _accessoryCommand;
        private string _actionId;
        private ActionType _actionType;
        private ButtonColorType _buttonColorType;
        private string _actionValue;
        private IActionEntity _actionEntity;
        private ICommand _command;

        public bool IsEnable { get => _isEnable; set => Set(ref _isEnable, value); }
    }
}

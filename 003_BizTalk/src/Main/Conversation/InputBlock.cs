/*
 * Represents a text input of a form, read through IModalUserInputBlock; its key comes from the
 * entity and its value is the typed text, or empty when there is none.
 */
using System.Collections.Generic;
using BizTalk.Core.Model.Entity.Interface.MessageBlock;

namespace BizTalk.Main.Conversation
{
	public partial class InputBlock : BaseBlock, IModalUserInputBlock
	{
		IBlockInputEntity _entity;

		string _inputText;

		bool _isInvalidInput;

		public bool Required => _entity.Required;
		public bool IsInvalidInput => _isInvalidInput;

		public bool IsValidateInputValue()
		{
			// A required block with text "  " fails, while a block that is not required passes
			// even with null text.
			return !Required || !string.IsNullOrWhiteSpace(_inputText);
		}

		public KeyValuePair<string, string> GetInputKeyValue()
		{
			return new KeyValuePair<string, string>(_entity.Key, _inputText ?? string.Empty);
		}

		public void DisplayInvalidateInput()
		{
			_isInvalidInput = true;
			RaisePropertyChanged(nameof(IsInvalidInput));
		}
	}
}

/*
 * Represents a drop-down input of a form whose options are ComboBoxItems carrying their values in
 * Tag; it is valid when not required or when an item is chosen.
 */
using BizTalk.Core.Model.Entity.Interface.BubbleContents.Block;
using BizTalk.Core.Model.Entity.Interface.BubbleContents.Block.Input;
using BizTalk.Core.Model.Entity.Interface.MessageBlock;
using BizTalk.Main.Conversation.Extension;
using EpBase.Logger;
using EpBase.Rx;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reactive.Disposables;
using System.Windows.Controls;
using EpControlBase.Extension;
using EpBase.StringHelper;
using BizTalk.Core.Model.Entity.Interface.BubbleContents.Block.Select;
using System.Reactive.Linq;
using BizTalk.Core.Model.Entity.Interface.BubbleContents.Block.Message;
using BizTalk.Main.Conversation.EvaluableMessage;
using Bot = BizTalk.Main.Conversation.Extension.Bot;

namespace BizTalk.Main.Conversation
{
	public partial class SelectBlock : BaseBlock, IModalUserInputBlock
	{
		IBlockSelectEntity _entity;

		ComboBoxItem _selectedItem;
		ObservableCollection<ComboBoxItem> _options;

		bool _isInvalidInput;

		public bool Required => _entity.Required;
		public bool IsInvalidInput => _isInvalidInput;

		public bool IsValidateInputValue()
		{
			// Only the choice counts: a required block that shows options but has none chosen is
			// invalid.
			return !Required || _selectedItem != null;
		}

		/// <summary>
		/// The chosen option's value is kept in its Tag.
		/// </summary>
		public KeyValuePair<string, string> GetInputKeyValue()
		{
			// No choice, or a Tag that is not a string, gives an empty value; for example, a Tag
			// set to the int 42 yields the key with "".
			return new KeyValuePair<string, string>(_entity.Key, _selectedItem?.Tag as string ?? string.Empty);
		}

		public void DisplayInvalidateInput()
		{
			_isInvalidInput = true;
			// Raised after the flag is set, so a binding to IsInvalidInput reads true.
			RaisePropertyChanged(nameof(IsInvalidInput));
		}
	}
}

using BizTalk.Core.Model.Entity.Interface.BubbleContents.Block;
using BizTalk.Core.Model.Entity.Interface.BubbleContents.Block.Input;
using BizTalk.Core.Model.Entity.Interface.MessageBlock;
using BizTalk.Main.Conversation.Extension;
using EpBase.Logger;
using EpBase.Rx;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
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
		/// <summary>
		/// Source entity for the select options and the key sent back.
		/// </summary>
		IBlockSelectEntity _entity;

		/// <summary>
		/// Option currently chosen; null when nothing has been chosen, which fails validation if
		/// the block is required.
		/// </summary>
		ComboBoxItem _selectedItem;
		ObservableCollection<ComboBoxItem> _options;

		bool _isInvalidInput;
	}
}

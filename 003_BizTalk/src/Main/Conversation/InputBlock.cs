using BizTalk.Core.Model.Entity.Interface.MessageBlock;

namespace BizTalk.Main.Conversation
{
	public partial class InputBlock : BaseBlock, IModalUserInputBlock
	{
		IBlockInputEntity _entity;

		string _inputText;

		/// <summary>
		/// Set when validation fails, so the view marks the input as invalid.
		/// </summary>
		bool _isInvalidInput;
	}
}

/*
 * Describes a form input that can be checked, read as a key and value, or marked invalid.
 */
using System.Collections.Generic;

namespace BizTalk.Main.Conversation
{
	public interface IModalUserInputBlock
	{
		bool Required { get; }

		bool IsValidateInputValue();

		KeyValuePair<string, string> GetInputKeyValue();

		void DisplayInvalidateInput();
	}
}

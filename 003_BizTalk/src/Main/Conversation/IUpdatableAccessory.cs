/*
 * Describes an accessory whose enabled state can be read and changed.
 */
namespace BizTalk.Main.Conversation
{
	public interface IUpdatableAccessory
	{
		bool IsEnable { get; set; }
	}
}

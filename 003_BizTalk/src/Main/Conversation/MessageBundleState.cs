/*
 * Tells where a message sits in a bundled run: alone, first, middle or last.
 */
namespace BizTalk.Main.Conversation
{
	public enum MessageBundleState
	{
		Normal,
		BundleHead,
		BundleBody,
		BundleTail,
	}
}

/*
 * Describes a bubble that tells whether its content is still uploading.
 */
namespace BizTalk.Main.Conversation
{
	public interface IUploadableBubble
	{
		bool IsUploading { get; }
	}
}

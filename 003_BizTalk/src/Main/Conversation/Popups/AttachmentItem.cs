/*
 * Represents an image or file attachment: its kind, name, path and size. The fields are readonly,
 * so they are fixed once the item is built, and they are read through properties.
 */
namespace BizTalk.Main.Conversation.Popups
{
	public enum AttachmentItemType
	{
		Image,
		File,
	}

	public partial class AttachmentItem : IAttachementItem
	{
		readonly AttachmentItemType _itemType;
		readonly string _name;
		readonly string _filePath;
		readonly long _fileSize;

		public AttachmentItemType Type => _itemType;
		public string FilePath => _filePath;
		public long File_size => _fileSize;
	}
}

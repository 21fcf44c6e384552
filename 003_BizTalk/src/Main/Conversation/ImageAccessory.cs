/*
 * Defines vertical alignments, and an accessory holding an image source with its alignments.
 */
namespace BizTalk.Main.Conversation
{
	public enum VerticalAlignType
	{
		Top,
		Center,
		Bottom,
	}

	public class ImageAccessory : BaseAccessory
	{
		string _imageSource;
		HorizontalAlignType horizontalAlign;
		VerticalAlignType verticalAlign;
	}
}

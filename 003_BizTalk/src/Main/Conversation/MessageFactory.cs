/*
 * Names the kinds of block and message entity; every value except unknown carries a Description
 * whose text equals the value's name.
 */
using System.ComponentModel;
using log4net;

namespace BizTalk.Main.Conversation
{
	public static class MessageFactory
	{
		private static readonly ILog _log;

		public enum BlockEntityType
		{
			unknown,
			[Description("feed")]
			feed,
			[Description("text")]
			text,
			[Description("long_text")]
			long_text,
			/// <summary>
			/// The @ only escapes the identifier; the member's name is file.
			/// </summary>
			[Description("file")]
			@file,
			[Description("image")]
			image,
			[Description("image_bundle")]
			image_bundle,
			[Description("emoticon")]
			emoticon,
		}

		public enum MessageEntityType
		{
			unknown,
			[Description("normal")]
			normal,
			[Description("feed")]
			feed,
			[Description("custom")]
			custom,
			[Description("notice")]
			notice,
			[Description("reply")]
			reply,
		}
	}
}
